<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LOG_ON") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<% var handed = ViewData["password"] as string; /* Windows or SAML2 sign-in: the user and password the controller hands on */ %>
<form id="logon" data-key="<%= bravator.Helpers.Encryption.GetClientRSAKey() %>">
  <p><label><%: L.__("USER_NAME") %> <input name="UserName" value="<%: ViewData["userName"] ?? TempData["userName"] %>" /></label></p>
  <p><label><%: L.__("PASSWORD") %> <input name="Password" type="password" value="<%: handed %>" /></label></p>
  <p><button type="submit"><%: L.__("LOG_ON") %></button></p>
</form>
<p id="message"><%: ViewData["autoLoginError"] != null ? L.__("AUTO_LOGIN_ERROR_MSG") : "" %></p>
<% if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && !AuthenticationHelper.UseSaml2Authentication()) { %>
<form id="directory" data-key="<%= bravator.Helpers.Encryption.GetClientRSAKey() %>">
  <p><label><%: L.__("USER_NAME") %> <input name="userName" /></label></p>
  <p><label><%: L.__("PASSWORD") %> <input name="password" type="password" /></label></p>
  <p><button type="submit"><%: L.__("CHECK_DIRECTORY_PASSWORD") %></button></p>
</form>
<% } %>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var logon = document.getElementById('logon'), directory = document.getElementById('directory');
postForm(logon, '<%= Url.Action("LogOn") %>', <%= handed == null ? "['Password']" : "[]" %>,
  function () { location.href = '<%= Url.Action("Index", "Home") %>'; });
if (directory) postForm(directory, '<%= Url.Action("ValidateADServerUserNameAndPassword") %>', ['password'],
  function () { document.getElementById('message').textContent = '<%: L.__("DIRECTORY_PASSWORD_ACCEPTED") %>'; });
<% if (handed != null) { %>logon.requestSubmit();<% } %>
</script>
</asp:Content>
