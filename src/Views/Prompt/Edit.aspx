<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Prompt>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var p = Model; var fieldsOf = p.nPromptUID;
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     var notes = p.mNotes.Split(new[] { ")::(" }, StringSplitOptions.None); fieldsOf = Guid.Parse(notes[1]);
     p = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Prompt>(notes[0], new bravator.Json.ExtJsonDateConverter()); } %>
<% if (p.nPromptUID != Guid.Empty) { %><p><a href="<%= Url.Action("Clone", new { id = p.nPromptUID }) %>">Clone</a></p><% } %>
<%= Html.AntiForgeryToken() %>
<form id="edit">
  <input type="hidden" name="prompt" /><input type="hidden" name="promptFields" />
  <p><label>cPromptName <input id="cPromptName" value="<%: p.cPromptName %>" /></label></p>
  <p><label>PromptType <select name="selectedPromptType"><% using (var db = new bravator.Models.CymeToDataContext())
    foreach (var t in db.PromptTypes.Where(x => x.lActive != 0 && x.lDeleted == 0).ToList()) { %>
    <option value="<%: t.cPromptTypeDisplay %>"<%= t.nPromptTypeUID == p.nPromptTypeUID ? " selected" : "" %>><%: L.__(t.cPromptTypeDisplay) %></option><% } %></select></label></p>
  <p><label>mNotes <textarea id="mNotes" rows="4" cols="60"><%: p.mNotes %></textarea></label></p>
  <p><label>lActive <input type="checkbox" id="lActive"<%= p.lActive != 0 ? " checked" : "" %> /></label></p>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<p id="message"></p>
<div id="fields"></div>
<%-- A field is added to those the page sends back, and the prompt saved with it --%>
<form id="addfield"><select name="nPromptColumnUID"></select> <label>cVariable <input name="cVariable" /></label>
<% foreach (var l in new[] { "lRequired", "lReadOnly", "lMakeBlank" }) { %><label><input type="checkbox" name="<%= l %>" /> <%= l %></label> <% } %>
<button type="submit"><%: L.__("ADD") %></button></form>
<% if ((string)ViewContext.RouteData.Values["action"] == "Edit") { %><form id="delete"><button type="submit"><%: L.__("DELETE") %></button></form><% } %>
<h3><%: L.__("PROMPTS") %></h3>
<ul id="prompts"><% using (var db = new bravator.Models.CymeToDataContext())
  foreach (var pr in db.Prompts.Where(x => x.lDeleted == 0).OrderBy(x => x.cPromptName).ToList()) { %>
<li><a href="<%= Url.Action("Edit", new { id = pr.nPromptUID }) %>"><%: pr.cPromptName %></a></li><% } %></ul>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
// Prompt/Save reads the prompt as JSON and its fields as JSON (fields left out are deleted): the page sends back those it read.
var form = document.getElementById('edit'), adding = false;
form.addEventListener('submit', function () {
  form.elements.prompt.value = JSON.stringify({ nPromptUID: '<%= p.nPromptUID %>', cPromptName: document.getElementById('cPromptName').value,
    mNotes: document.getElementById('mNotes').value, lActive: document.getElementById('lActive').checked ? -1 : 0 });
});
postForm(form, '<%= Url.Action("Save") %>', [], function (res) {
  if (!/\/Edit\//i.test(location.pathname) || adding) location.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + res.message;
});
var body = new URLSearchParams({ id: '<%= fieldsOf %>', forClone: <%= fieldsOf != p.nPromptUID ? "true" : "false" %> });
body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
fetch('<%= Url.Action("GetPromptFields") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
  form.elements.promptFields.value = t;
  grid(JSON.parse(t), document.getElementById('fields'));
});
fetch('<%= Url.Action("GetPromptColumns") %>', { credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
  var select = document.getElementById('addfield').elements.nPromptColumnUID;
  res.data.forEach(function (c) { select.add(new Option(c.DisplayField, c.ValueField)); });
});
document.getElementById('addfield').onsubmit = function (ev) {
  ev.preventDefault();
  var add = this.elements, fields = JSON.parse(form.elements.promptFields.value || '[]');
  fields.push({ nPromptFieldUID: '<%= Guid.Empty %>', nPromptUID: '<%= p.nPromptUID %>', nPromptColumnUID: add.nPromptColumnUID.value, cVariable: add.cVariable.value,
    lRequired: add.lRequired.checked ? -1 : 0, lReadOnly: add.lReadOnly.checked ? -1 : 0, lMakeBlank: add.lMakeBlank.checked ? -1 : 0, lActive: -1, lDeleted: 0 });
  form.elements.promptFields.value = JSON.stringify(fields);
  adding = true;
  form.requestSubmit();
};
if (document.getElementById('delete')) postForm(document.getElementById('delete'), '<%= Url.Action("Delete", new { id = p.nPromptUID }) %>', [], function () {
  location.href = '<%= Url.Content("~/") %>';
});
</script>
</asp:Content>
