<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Posts every form.act to its data-action (with the page's token), shows the answer and the import state --%>
<p id="message"></p>
<script>
function act(action, data) {
  var body = new URLSearchParams(data);
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch('<%= ViewData["Base"] ?? Url.Content("~/DataTool/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); });
}
function poll() {
  act('GetCurrentState', {}).then(function (t) {
    var s = JSON.parse(t); document.getElementById('message').textContent = s.percentage + '% ' + (s.message || '');
    if (!s.finished && !s.failed && s.percentage < 100) setTimeout(poll, 1000);
  });
}
document.querySelectorAll('form.act').forEach(function (f) {
  f.onsubmit = function (ev) {
    ev.preventDefault();
    var a = f.getAttribute('data-action');
    act(a, new FormData(f)).then(function (t) { document.getElementById('message').textContent = t || 'OK'; if (/^Process/.test(a)) poll(); if (f.done) f.done(t); });
  };
});
</script>
