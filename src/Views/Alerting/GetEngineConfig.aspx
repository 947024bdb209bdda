<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AlertEngineConfig>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="edit">
<% foreach (var f in new[] { "cEmailUserName", "cEmailAddress", "cSmtpHostName", "cFromName", "cGlobalCC", "cGlobalBCC", "cLanguage", "nPort", "lUseSSL" }) { %>
  <p><label><%= f %> <input name="<%= f %>" value="<%: Model == null ? null : Model.GetType().GetProperty(f).GetValue(Model, null) %>" /></label></p>
<% } %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<form id="password"><label>newPwd <input type="password" name="newPwd" /></label> <button type="submit"><%: L.__("CHANGE_PASSWORD") %></button></form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('edit'), location.href, [], function () {});
postForm(document.getElementById('password'), '<%= Url.Action("ChangePassword") %>', [], function () {});
</script>
</asp:Content>
