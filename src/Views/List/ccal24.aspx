<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplates_Delete: the manual template of the address's key and a button that deletes it --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATES") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="records"></div>
<p><button id="delete"><%: L.__("DELETE") %></button> <a href="<%= Url.Action("ccal26") %>"><%: L.__("MANUAL_TEMPLATES") %></a></p>
<% Html.RenderPartial("Service"); %>
<script>
var record = "ManualTemplates(guid'" + id + "')";
odata('GET', record).then(function (t) { grid([plain(t)], document.getElementById('records')); });
document.getElementById('delete').onclick = function () {
  odata('DELETE', record).then(function () { location.href = '<%= Url.Action("ccal26") %>'; });
};
</script>
</asp:Content>
