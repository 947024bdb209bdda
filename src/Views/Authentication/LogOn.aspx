<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LOG_ON") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="logon" data-key="<%= bravator.Helpers.Encryption.GetClientRSAKey() %>">
  <p><label><%: L.__("USER_NAME") %> <input name="UserName" value="<%: TempData["userName"] %>" /></label></p>
  <p><label><%: L.__("PASSWORD") %> <input name="Password" type="password" /></label></p>
  <p><button type="submit"><%: L.__("LOG_ON") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('logon'), '<%= Url.Action("LogOn") %>', ['Password'],
  function () { location.href = '<%= Url.Action("Index", "Home") %>'; });
</script>
</asp:Content>
