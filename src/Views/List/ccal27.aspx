<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplateRows_Add: a new row of the manual template of the address's key; once saved, the template's rows --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATE_ROWS") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="edit"><% Html.RenderPartial("Fields", new ManualTemplateRow()); %>
  <p><button type="submit"><%: L.__("SAVE") %></button>
    <a href="<%= Url.Action("ccal31", new { id = ViewContext.RouteData.Values["id"] }) %>"><%: L.__("MANUAL_TEMPLATE_ROWS") %></a></p>
</form>
<% Html.RenderPartial("Service"); %>
<script>
var form = document.getElementById('edit');
lookups(form).then(function () { fill(form, { nManualTemplateUID: id, lActive: -1 }); });
form.onsubmit = function (ev) {
  ev.preventDefault();
  odata('POST', 'ManualTemplateRows', read(form)).then(function (r) { location.href = '<%= Url.Action("ccal31") %>/' + r.nManualTemplateUID; });
};
</script>
</asp:Content>
