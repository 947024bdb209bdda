<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); var sql = (bravator.Models.DataCheckSQL)Model; %>
<%-- The data checks (Validations) of a form, and a check run or validated by its key --%>
<form id="checks"><label>model <input name="model" value="runnable" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<div id="checklist"></div>
<form id="check"><label>nValidationUID <input name="nValidationUID" value="<%= sql.nDataCheckUID ?? Guid.Empty %>" /></label>
  <label>cFunctionName <input name="cFunctionName" value="<%: sql.cFunctionName %>" /></label> <label>uid <input name="uid" value="<%= Guid.Empty %>" /></label>
  <p><label>code <textarea name="code" rows="4" cols="60"></textarea></label></p>
  <button type="button" data-action="ValidateCode"><%: L.__("VALIDATE") %></button> <button type="button" data-action="ExecuteSQL"><%: L.__("EXECUTE_SQL") %></button>
  <button type="button" data-action="ExecuteRunnable"><%: L.__("RUN") %></button></form>
<pre id="result"></pre>
<script>
function check(action, data) {
  data.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch('<%= Url.Content("~/DataCheck/") %>' + action, { method: 'POST', body: data, credentials: 'same-origin' })
    .then(function (r) { return r.text().then(function (t) { return r.ok ? t : r.status + ' ' + r.statusText; }); });
}
document.getElementById('checks').onsubmit = function (ev) {
  ev.preventDefault();
  check('GetDataChecks', new URLSearchParams(new FormData(this))).then(function (t) {
    grid(JSON.parse(t), document.getElementById('checklist'), 'nValidationUID', '#');
  });
};
// A check chosen in the list is the one validated, executed or run; its code is shown to validate.
document.getElementById('checklist').onclick = function (ev) {
  if (ev.target.tagName != 'A') return;
  var f = document.getElementById('check'), row = ev.target.closest('tr'), head = row.parentNode.rows[0].cells;
  f.nValidationUID.value = ev.target.textContent;
  Array.prototype.forEach.call(head, function (h, i) { if (h.textContent == 'cCode') f.code.value = row.cells[i].textContent; });
};
document.querySelectorAll('#check button').forEach(function (b) {
  b.onclick = function () {
    var f = document.getElementById('check'), a = b.getAttribute('data-action'), data = new URLSearchParams(new FormData(f));
    if (a == 'ExecuteRunnable') data = new URLSearchParams({ id: f.nValidationUID.value });
    check(a, data).then(function (t) { document.getElementById('result').textContent = a + ': ' + (t || 'OK'); });
  };
});
</script>
</asp:Content>
