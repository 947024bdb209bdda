<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<p id="message"></p>
<script>
// Posts a form as FormData (checked boxes only, repeated names kept) with the page's anti-forgery token; shows the JSON answer.
function send(form, url, done) {
  form.onsubmit = function (ev) {
    ev.preventDefault();
    var body = new URLSearchParams(new FormData(form));
    if (!body.has('__RequestVerificationToken')) body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
    fetch(url || location.href, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
      var res; try { res = JSON.parse(t); } catch (e) { res = { success: false, message: t }; }
      document.getElementById('message').textContent = res.message || res.msg || (res.errors || []).map(function (e) { return e.id + ': ' + e.msg; }).join('; ');
      if (res.success !== false && done) done(res);
    });
  };
}
// Renders an array of records as a table into el (links a column named by link to the given URL prefix).
function grid(rows, el, link, url) {
  el.innerHTML = ''; var t = el.appendChild(document.createElement('table')), keys = rows.length ? Object.keys(rows[0]) : [];
  t.insertRow().innerHTML = keys.map(function (k) { return '<th>' + k + '</th>'; }).join('');
  rows.forEach(function (r) { var tr = t.insertRow(); keys.forEach(function (k) {
    var c = tr.insertCell(), v = r[k] == null ? '' : String(r[k]);
    if (k === link) { var a = c.appendChild(document.createElement('a')); a.href = url + v; a.textContent = v; } else c.textContent = v; }); });
}
</script>
