<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%= Html.AntiForgeryToken() %>
<ul id="reports"></ul>
<form id="params" action="<%= Url.Action("PreviewReport") %>" hidden><input type="hidden" name="id" /><p></p><button type="submit"><%: L.__("PREVIEW") %></button>
<button type="submit" formaction="<%= Url.Action("ReportToPdf") %>"><%: L.__("PDF") %></button> <button type="submit" formaction="<%= Url.Action("ReportToExportExcel") %>"><%: L.__("EXPORT") %></button></form>
<script>
function post(url, data) {
  var body = new URLSearchParams(data);
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) { return t ? JSON.parse(t) : null; });
}
function leaves(n) { return Array.isArray(n) ? [].concat.apply([], n.map(leaves)) : n.data ? leaves(n.data) : n.children ? leaves(n.children) : [n.value || n.text]; }
function choose(name) {
  var form = document.getElementById('params'), p = form.querySelector('p');
  form.id.value = name; p.innerHTML = ''; form.hidden = false;
  post('<%= Url.Action("GetReportParameters") %>', { reportName: name }).then(function (res) {
    ((res && res.ParamValue) || []).forEach(function (f, i) {
      p.insertAdjacentHTML('beforeend', '<label></label> <input type="hidden" name="parameters[' + i + '].Key" /><input name="parameters[' + i + '].Value" /><br />');
      p.querySelectorAll('label')[i].textContent = f.Label || f.Name; p.querySelectorAll('input[type=hidden]')[i].value = f.Name;
    });
  });
}
post('<%= ViewData["Source"] %>', {}).then(function (res) {
  leaves(res).forEach(function (name) {
    var a = document.getElementById('reports').appendChild(document.createElement('li')).appendChild(document.createElement('a'));
    a.href = '#'; a.textContent = name; a.onclick = function (ev) { ev.preventDefault(); choose(name); };
  });
});
</script>
