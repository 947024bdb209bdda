<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<bravator.Models.CallSheetResultImportModel>" %>
<% var c = (string)ViewContext.RouteData.Values["controller"]; %>
<%= Html.AntiForgeryToken() %>
<form id="import">
  <p><label><%: L.__("FILE") %> <input type="file" name="iFile" /></label></p>
  <p><button type="submit"><%: L.__("IMPORT") %></button> <button type="button" id="cancel"><%: L.__("CANCEL") %></button></p>
</form>
<p id="message"></p>
<script>
var uid = '<%= Model.nCallSheetUID %>', token = document.querySelector('[name=__RequestVerificationToken]').value, msg = document.getElementById('message');
function post(action, data) {
  var body = data instanceof FormData ? data : new URLSearchParams(data);
  body.append('__RequestVerificationToken', token);
  return fetch('<%= Url.Content("~/" + c + "/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
function poll() {
  fetch('<%= Url.Action("GetCurrentImportState") %>', { method: 'POST', body: new URLSearchParams({ nCallSheetUID: uid }), credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
    var s = t ? JSON.parse(t) : null;
    if (s) msg.textContent = s.Percentage + '% ' + s.Message;
    if (!s || (s.Percentage < 100 && !s.Failed)) setTimeout(poll, 1000);
  });
}
document.getElementById('import').onsubmit = function (ev) {
  ev.preventDefault();
  var file = this.iFile.files[0], name = file.name.split(/[\\/]/).pop(), data = new FormData();
  data.append('iFile', file);
  post('<%= c %>Upload', data).then(function () {
    return post('Verify<%= c %>File', { cFileName: name, nCallSheetUID: uid });
  }).then(function (res) {
    msg.innerHTML = res.message || '';
    if (res.success && (!res.message || confirm(msg.textContent))) post('<%= c %>', { cFileName: name, nCallSheetUID: uid, utcOffsetInHours: '<%= Model.utcOffsetInHours %>' }).then(function (r) {
      if (r.success || r.Success) poll(); else msg.textContent = r.message;
    });
  });
};
document.getElementById('cancel').onclick = function () { post('CancelImport', { nCallSheetUID: uid }).then(function (r) { msg.textContent = r.message; }); };
</script>
