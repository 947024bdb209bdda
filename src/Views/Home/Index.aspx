<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("HOME") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% if (Request.IsAuthenticated) { %>
<p id="user"><%: Page.User.Identity.Name %></p>
<p><%= Html.ActionLink(L.__("SELECT_ACTIVE_FACILITY"), "SelectActiveFacility", "Facility") %></p>
<p><%= Html.ActionLink(L.__("LOG_OFF"), "LogOff", "Authentication") %></p>
<%= Html.AntiForgeryToken() %>
<form id="changepassword" data-key="<%= bravator.Helpers.Encryption.GetClientRSAKey() %>">
  <input name="UserName" type="hidden" value="<%: Page.User.Identity.Name %>" />
  <p><label><%: L.__("CURRENT_PASSWORD") %> <input name="CurrentPassword" type="password" /></label></p>
  <p><label><%: L.__("NEW_PASSWORD") %> <input name="NewPassword" type="password" /></label></p>
  <p><button type="submit"><%: L.__("CHANGE_PASSWORD") %></button></p>
</form>
<% if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && !AuthenticationHelper.UseSaml2Authentication()) { %>
<form id="directory">
  <p><label><%: L.__("PASSWORD") %> <input name="password" type="password" /></label></p>
  <p><button type="submit"><%: L.__("CHECK_DIRECTORY_PASSWORD") %></button></p>
</form>
<% } %>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('changepassword'), '<%= Url.Action("ChangePassword", "Authentication") %>',
  ['CurrentPassword', 'NewPassword'], function () { document.getElementById('message').textContent = '<%: L.__("PASSWORD_CHANGED") %>'; });
if (document.getElementById('directory')) postForm(document.getElementById('directory'), '<%= Url.Action("ValidateADServer", "Authentication") %>', [],
  function () { document.getElementById('message').textContent = '<%: L.__("DIRECTORY_PASSWORD_ACCEPTED") %>'; });
</script>
<% } else { %>
<p><%= Html.ActionLink(L.__("LOG_ON"), "LogOn", "Authentication") %></p>
<% } %>
</asp:Content>
