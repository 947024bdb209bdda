<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("IMPORT_LICENSE") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="import">
  <p><textarea name="LicenseData" rows="12" cols="80"></textarea></p>
  <p><button type="submit"><%: L.__("IMPORT_LICENSE") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('import'), '<%= Url.Action("Import") %>', [], function () { });
</script>
</asp:Content>
