<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplateRows_Edit: the manual template row of the address's key, with links to its delete page and its template's rows --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATE_ROWS") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("ccal29", new { id = ViewContext.RouteData.Values["id"] }) %>"><%: L.__("DELETE") %></a>
  <a id="rows" href="<%= Url.Action("ccal31") %>/"><%: L.__("MANUAL_TEMPLATE_ROWS") %></a></p>
<form id="edit"><% Html.RenderPartial("Fields", new ManualTemplateRow()); %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<% Html.RenderPartial("Service"); %>
<script>
var form = document.getElementById('edit'), record = "ManualTemplateRows(guid'" + id + "')";
lookups(form).then(function () { return odata('GET', record); }).then(function (r) {
  fill(form, r);
  document.getElementById('rows').href += r.nManualTemplateUID;
});
form.onsubmit = function (ev) {
  ev.preventDefault();
  odata('MERGE', record, read(form)).then(function () { document.getElementById('message').textContent = '<%: L.__("SAVED") %>'; });
};
</script>
</asp:Content>
