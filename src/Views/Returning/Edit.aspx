<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.vw_CallSheet>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<table><tr><th>cCallSheetNumber</th><th>cBarcode</th><th>cDescription</th><th>cCallSheetStatus</th><th>nCost</th><th></th></tr>
<% foreach (var cs in Model) { %><tr><td><a href="<%= Url.Action("Edit", "CallSheet", new { id = cs.nCallSheetUID }) %>"><%: cs.cCallSheetNumber %></a></td>
<td><%: cs.cBarcode %></td><td><%: cs.cDescription %></td><td><%: cs.cCallSheetStatus %></td><td><%: cs.nCost %></td>
<td><button type="button" data-action="RemoveReturningWorkOrder" value="<%= cs.nCallSheetUID %>"><%: L.__("REMOVE") %></button></td></tr><% } %></table>
<form id="find"><label>cCallSheetNumber <input name="cCallSheetNumber" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<div id="found"></div>
<form id="f"><%= Html.AntiForgeryToken() %><label>cReturnedTo <input name="cReturnedTo" /></label> <button type="submit">Process</button></form>
<form id="print" action="<%= Url.Action("PrintData") %>" target="_blank"><% foreach (var cs in Model) { %><input type="hidden" name="nCallSheetUID" value="<%= cs.nCallSheetUID %>" /><% } %>
<input type="hidden" name="groupUID" /><label>labAddress <input name="labAddress" /></label> <button type="submit"><%: L.__("PRINT") %></button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
function call(action, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(action.indexOf('/') < 0 ? '<%= Url.Content("~/Returning/") %>' + action : action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); });
}
function use(b) { b.onclick = function () { call(b.getAttribute('data-action'), { nCallSheetUID: b.value }).then(function () { location.href = '<%= Url.Action("Edit") %>'; }); }; }
document.querySelectorAll('button[data-action]').forEach(use);
if (/nCallSheetUID=/i.test(location.search)) {
  var ids = Array.from(document.querySelectorAll('#print [name=nCallSheetUID]'), function (i) { return i.value; });
  ids.reduce(function (p, id) { return p.then(function () { return call('AddReturningWorkOrder', { nCallSheetUID: id }); }); }, call('CreateReturningWorkOrderStore', {}));
}
document.getElementById('find').onsubmit = function (ev) {
  ev.preventDefault();
  call('<%= Url.Content("~/Grid/LoadData") %>', { Context: 'FindCallsheet', start: 0, limit: 100,
    Filter: JSON.stringify([{ Column: 'cs.cCallSheetNumber', Operation: 'CONTAINS', Value: this.cCallSheetNumber.value }]) }).then(function (t) {
    var div = document.getElementById('found'); div.innerHTML = '';
    JSON.parse(t).records.forEach(function (r) {
      var p = div.appendChild(document.createElement('p')), b = document.createElement('button');
      p.textContent = r.cCallSheetNumber + ' ' + (r.cBarcode || '') + ' ' + (r.cCallSheetStatus || '') + ' ';
      b.type = 'button'; b.value = r.UID; b.textContent = '<%: L.__("ADD") %>'; b.setAttribute('data-action', 'AddReturningWorkOrder'); p.appendChild(b); use(b);
    });
  });
};
postForm(document.getElementById('f'), '<%= Url.Action("Process") %>', [], function (res) { document.getElementById('print').groupUID.value = res.countNumber; call('CreateReturningWorkOrderStore', {}); });
</script>
</asp:Content>
