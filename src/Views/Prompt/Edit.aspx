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
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
// Prompt/Save reads the prompt as JSON and its fields as JSON (fields left out are deleted): the page sends back those it read.
var form = document.getElementById('edit');
form.addEventListener('submit', function () {
  form.elements.prompt.value = JSON.stringify({ nPromptUID: '<%= p.nPromptUID %>', cPromptName: document.getElementById('cPromptName').value,
    mNotes: document.getElementById('mNotes').value, lActive: document.getElementById('lActive').checked ? -1 : 0 });
});
postForm(form, '<%= Url.Action("Save") %>', [], function (res) {
  if (!/\/Edit\//i.test(location.pathname)) location.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + res.message;
});
var body = new URLSearchParams({ id: '<%= fieldsOf %>', forClone: <%= fieldsOf != p.nPromptUID ? "true" : "false" %> });
body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
fetch('<%= Url.Action("GetPromptFields") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
  form.elements.promptFields.value = t;
  grid(JSON.parse(t), document.getElementById('fields'));
});
</script>
</asp:Content>
