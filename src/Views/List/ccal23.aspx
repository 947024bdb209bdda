<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplates_Add: a new manual template; once saved, its edit page --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATES") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="edit"><% Html.RenderPartial("Fields", new ManualTemplate()); %>
  <p><button type="submit"><%: L.__("SAVE") %></button> <a href="<%= Url.Action("ccal26") %>"><%: L.__("MANUAL_TEMPLATES") %></a></p>
</form>
<% Html.RenderPartial("Service"); %>
<script>
var form = document.getElementById('edit');
fill(form, { lActive: -1 });
form.onsubmit = function (ev) {
  ev.preventDefault();
  odata('POST', 'ManualTemplates', read(form)).then(function (t) { location.href = '<%= Url.Action("ccal25") %>/' + t.nManualTemplateUID; });
};
</script>
</asp:Content>
