<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplateRows_Delete: the manual template row of the address's key and a button that deletes it --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATE_ROWS") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="records"></div>
<p><button id="delete"><%: L.__("DELETE") %></button></p>
<% Html.RenderPartial("Service"); %>
<script>
var record = "ManualTemplateRows(guid'" + id + "')", row = odata('GET', record);
row.then(function (r) { grid([plain(r)], document.getElementById('records')); });
document.getElementById('delete').onclick = function () {
  row.then(function (r) { return odata('DELETE', record).then(function () { location.href = '<%= Url.Action("ccal31") %>/' + r.nManualTemplateUID; }); });
};
</script>
</asp:Content>
