<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><%= Html.AntiForgeryToken() %>
<form id="techs"><button type="submit">LoadTechGrid</button></form><div id="techGrid"></div>
<form id="assigned"><label>nUserUID <input name="nUserUID" value="<%= Model.nAssignedTechUID %>" size="40" /></label> <button type="submit">LoadAssignedTechGrid</button></form>
<div id="assignedGrid"></div>
<form id="assign"><label>nCallSheetUID <input name="nCallSheetUID" size="40" /></label> <label>nUseruID <input name="nUseruID" value="<%= Model.nAssignedTechUID %>" size="40" /></label>
<button type="submit">AssignWorkOrder</button></form>
<form id="assignAll"><label>nUserUID <select name="nUserUID"><option value="<%= Model.nAssignedTechUID %>"></option></select></label>
<div id="workOrders"></div><button type="submit">AssignCallSheets</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('techs'), '<%= Url.Action("LoadTechGrid") %>', [], function (res) { grid(res.records || [], document.getElementById('techGrid')); });
postForm(document.getElementById('assigned'), '<%= Url.Action("LoadAssignedTechGrid") %>', [], function (res) {
  grid(res.records || [], document.getElementById('assignedGrid'), 'nCallSheetUID', '<%= Url.Action("Edit", "CallSheet", new { id = "" }) %>/'); });
postForm(document.getElementById('assign'), '<%= Url.Action("AssignWorkOrder") %>');
var all = document.getElementById('assignAll');
function post(url, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
function mark() {
  post('<%= Url.Action("LoadAssignedTechGrid") %>', { nUserUID: all.nUserUID.value }).then(function (res) {
    var ids = (res.records || []).map(function (r) { return r.UID; });
    all.querySelectorAll('[name=ids]').forEach(function (c) { c.checked = ids.indexOf(c.value) >= 0; });
  });
}
post('<%= Url.Action("LoadTechGrid") %>', {}).then(function (res) {
  res.records.forEach(function (u) { var o = all.nUserUID.options[0].value == u.UID ? all.nUserUID.options[0] : all.nUserUID.appendChild(document.createElement('option')); o.value = u.UID; o.textContent = u.cUsername; });
});
post('<%= Url.Content("~/Grid/LoadData") %>', { Context: 'FillgrdWIP-Band0', start: 0, limit: 1000 }).then(function (res) {
  res.records.forEach(function (r) {
    var l = document.getElementById('workOrders').appendChild(document.createElement('label')), c = l.appendChild(document.createElement('input'));
    c.type = 'checkbox'; c.name = 'ids'; c.value = r.UID; l.appendChild(document.createTextNode(' ' + r.cCallSheetNumber + ' ' + (r.cCallSheetStatus || ''))); l.parentNode.appendChild(document.createElement('br'));
  });
  mark();
});
all.nUserUID.onchange = mark;
postForm(all, '<%= Url.Action("AssignCallSheets") %>', [], mark);
</script>
</asp:Content>
