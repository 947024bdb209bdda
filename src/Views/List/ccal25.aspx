<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplates_Edit: the manual template of the address's key, with links to its rows and its delete page --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATES") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var key = ViewContext.RouteData.Values["id"]; %>
<p><a href="<%= Url.Action("ccal31", new { id = key }) %>"><%: L.__("MANUAL_TEMPLATE_ROWS") %></a>
  <a href="<%= Url.Action("ccal24", new { id = key }) %>"><%: L.__("DELETE") %></a>
  <a href="<%= Url.Action("ccal26") %>"><%: L.__("MANUAL_TEMPLATES") %></a></p>
<form id="edit"><% Html.RenderPartial("Fields", new ManualTemplate()); %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<% Html.RenderPartial("Service"); %>
<script>
var form = document.getElementById('edit'), record = "ManualTemplates(guid'" + id + "')";
odata('GET', record).then(function (t) { fill(form, t); });
form.onsubmit = function (ev) {
  ev.preventDefault();
  odata('MERGE', record, read(form)).then(function () { document.getElementById('message').textContent = '<%: L.__("SAVED") %>'; });
};
</script>
</asp:Content>
