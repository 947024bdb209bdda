<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="edit">
<% foreach (var f in new[] { "Model", "Field", "Label", "Tooltip", "Type" }) { %>
  <p><label><%= f %> <input name="<%= f %>" value="<%: Request[f] %>" /></label></p>
<% } %>
  <p><label>Hidden <select name="Hidden"><option>false</option><option>true</option></select></label>
  <label>Disabled <select name="Disabled"><option>false</option><option>true</option></select></label></p>
  <p><button type="submit"><%: L.__("SAVE") %></button> <button type="button" id="read"><%: L.__("LOAD") %></button>
  <a id="combo" href="<%= Url.Action("List", "UCI") %>"><%: L.__("DROP_DOWN_LISTS") %></a></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var form = document.getElementById('edit');
// The field's label as the screens show it; its drop-down items on the drop-down page.
document.getElementById('read').onclick = function () {
  fetch('<%= Url.Action("GetLabel", "Label") %>', { method: 'POST', credentials: 'same-origin',
    body: new URLSearchParams({ Table: form.Model.value, Column: form.Field.value, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }) })
    .then(function (r) { return r.json(); }).then(function (res) { form.Label.value = res.Text || ''; });
};
form.Field.onchange = form.Model.onchange = function () {
  document.getElementById('combo').search = '?' + new URLSearchParams({ table: form.Model.value, column: form.Field.value });
};
form.Field.onchange();
postForm(document.getElementById('edit'), '<%= Url.Action("UpdateFieldConfig") %>', [], function () { document.getElementById('message').textContent = 'OK'; });</script>
</asp:Content>
