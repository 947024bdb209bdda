<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ImportDefinition>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var id = Model.nImportDefinitionUID; var isNew = GuidHelper.GuidHandler.IsNewRecord(id); %>
<%= Html.AntiForgeryToken() %>
<form id="edit">
  <p><label>cDescription <input name="cDescription" value="<%: Model.cDescription %>" size="60" /></label></p>
  <input type="hidden" name="Fields" />
  <table id="fields"><tr><th>nOrder</th><th>cTable</th><th>cField</th><th></th></tr></table>
  <p><button type="button" onclick="addField({})">Add field</button> <button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<% if (!isNew) { %><form id="delete"><button type="submit"><%: L.__("DELETE") %></button></form><% } %>
<ul><% foreach (var d in bravator.Models.ImportDefinition.GetList()) { %><li><a href="<%= Url.Action("Edit", "ImportDefinition", new { area = "", id = d.nImportDefinitionUID }) %>"><%: d.cDescription %></a></li><% } %>
<li><a href="<%= Url.Action("Create", "ImportDefinition", new { area = "" }) %>"><%: L.__("ADD") %></a></li></ul>
<p><a href="<%= Url.Action("Create", "ImportSetup", new { area = "" }) %>"><%: L.__("IMPORT_SETUPS") %></a></p>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var form = document.getElementById('edit'), table = document.getElementById('fields');
function addField(f) {
  var row = table.insertRow();
  row.dataset.uid = f.nImportDefinitionFieldUID || '';
  row.insertCell().textContent = table.rows.length - 2;
  ['cTable', 'cField'].forEach(function (k) { var i = row.insertCell().appendChild(document.createElement('input')); i.dataset.name = k; i.value = f[k] || ''; });
  var remove = row.insertCell().appendChild(document.createElement('button'));
  remove.type = 'button'; remove.textContent = 'Remove'; remove.onclick = function () { row.remove(); };
}
<%= Newtonsoft.Json.JsonConvert.SerializeObject(ViewBag.Fields) %>.forEach(addField);
form.addEventListener('submit', function () {
  form.Fields.value = JSON.stringify(Array.from(table.rows).slice(1).map(function (row) {
    var f = { nImportDefinitionFieldUID: row.dataset.uid || '<%= GuidHelper.KnownGuids.GuidNewRecord %>' };
    row.querySelectorAll('input').forEach(function (i) { f[i.dataset.name] = i.value; });
    return f;
  }));
}, true);
postForm(form, location.href, [], function (res) {
  if (<%= isNew ? "true" : "false" %>) location.href = '<%= Url.Action("EditImportDefinition", new { id = "" }) %>/' + res.message;
});
<% if (!isNew) { %>postForm(document.getElementById('delete'), '<%= Url.Action("Delete", "ImportDefinition", new { area = "", id = id }) %>', [], function () { location.href = '<%= Url.Action("Index", "Home", new { area = "" }) %>'; });<% } %>
</script>
</asp:Content>
