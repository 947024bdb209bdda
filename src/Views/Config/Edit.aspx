<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="edit">
<% foreach (var f in new[] { "Model", "Field", "Label", "Tooltip", "Type" }) { %>
  <p><label><%= f %> <input name="<%= f %>" value="<%: Request[f] %>" /></label></p>
<% } %>
  <p><label>Hidden <select name="Hidden"><option>false</option><option>true</option></select></label>
  <label>Disabled <select name="Disabled"><option>false</option><option>true</option></select></label></p>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('edit'), '<%= Url.Action("UpdateFieldConfig") %>', [], function () { document.getElementById('message').textContent = 'OK'; });</script>
</asp:Content>
