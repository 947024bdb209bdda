<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="combo"><%= Html.AntiForgeryToken() %>
  <p><label>table <input name="table" value="<%: Request["table"] %>" /></label> <label>column <input name="column" value="<%: Request["column"] %>" /></label>
  <label>facilityUid <input name="facilityUid" value="<%: Request["facilityUid"] %>" /></label> <button type="button" id="load"><%: L.__("LOAD") %></button></p>
  <div id="items"></div>
  <p><label><input type="checkbox" name="updateAllCustomFacilityLists" value="true" /> updateAllCustomFacilityLists</label> <button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<form id="add"><label>value <input name="value" /></label> <button type="submit"><%: L.__("ADD") %></button></form>
<p id="message"></p>
<script>
var form = document.getElementById('combo');
function get(action, data) { return fetch('<%= Url.Content("~/UCI/") %>' + action + '?' + new URLSearchParams(data), { credentials: 'same-origin' }).then(function (r) { return r.text(); }); }
function xml(t, tag) { return Array.from(new DOMParser().parseFromString(t, 'text/xml').getElementsByTagName(tag)); }
function load() {
  var q = { table: form.table.value, column: form.column.value, facilityUid: form.facilityUid.value };
  Promise.all([get('GetAvailableComboData', {}), get('GetControlComboData', q)]).then(function (r) {
    var chosen = r[1], div = document.getElementById('items');
    div.innerHTML = '';
    xml(r[0], 'ComboData').forEach(function (d) {
      var uid = d.getElementsByTagName('nUID')[0].textContent, l = div.appendChild(document.createElement('label')), c = l.appendChild(document.createElement('input'));
      c.type = 'checkbox'; c.name = 'uids'; c.value = uid; c.checked = chosen.indexOf(uid) >= 0;
      l.appendChild(document.createTextNode(' ' + d.getElementsByTagName('cValue')[0].textContent + ' ')); div.appendChild(document.createElement('br'));
    });
  });
}
document.getElementById('load').onclick = load;
form.onsubmit = function (ev) {
  ev.preventDefault();
  var body = new URLSearchParams(new FormData(form));
  if (!body.has('updateAllCustomFacilityLists')) body.append('updateAllCustomFacilityLists', 'false');
  if (!form.facilityUid.value) body.delete('facilityUid');
  fetch('<%= Url.Action("SubmitComboDataChanges") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { document.getElementById('message').textContent = r.ok ? 'OK' : r.statusText; load(); });
};
document.getElementById('add').onsubmit = function (ev) {
  ev.preventDefault();
  get('AddNewAvailableComboData', { value: this.value.value }).then(function (t) { document.getElementById('message').textContent = t; load(); });
};
if (form.table.value) load();
</script>
</asp:Content>
