<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><%= Html.AntiForgeryToken() %>
<div id="fields"></div><p><button id="reset">DeleteUserPreferences</button></p><p id="message"></p>
<script>
function call(action, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch('<%= Url.Content("~/MyWork/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
function load() {
  call('GetWOFields', { showInactive: true }).then(function (res) {
    var div = document.getElementById('fields'); div.innerHTML = '';
    res.data.forEach(function (f, i) {
      var l = div.appendChild(document.createElement('label')), c = l.appendChild(document.createElement('input'));
      c.type = 'checkbox'; c.checked = f.lockedPosition != 0; l.appendChild(document.createTextNode(' ' + f.text)); div.appendChild(document.createElement('br'));
      c.onchange = function () { Promise.all(Array.from(div.querySelectorAll('input')).map(function (b, j) { var g = res.data[j];
        return call('UpdateUserPreference', { field: g.fieldName, select: b.checked ? -1 : 0, nContextElementUID: g.nContextElementUID || '', nOrder: j }); }))
        .then(function (r) { var bad = r.filter(function (x) { return !x.success; }); document.getElementById('message').textContent = bad.length ? bad[0].message : 'OK'; }); };
    });
  });
}
document.getElementById('reset').onclick = function () { call('DeleteUserPreferences', {}).then(load); };
load();
</script>
</asp:Content>
