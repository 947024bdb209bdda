<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Lists the records a JSON action answers: ViewData["Source"] (action URL), ViewData["Params"] (query string), ViewData["Edit"] (link base) --%>
<%= Html.AntiForgeryToken() %>
<table id="records"></table>
<script>
(function () {
  var body = new URLSearchParams('<%= ViewData["Params"] %>' + location.search.replace('?', '&'));
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  fetch('<%= ViewData["Source"] %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    var rows = Array.isArray(res) ? res : res.Records || res.records || res.list || res.root || res.rows || res.data || [], table = document.getElementById('records'), edit = '<%= ViewData["Edit"] %>';
    rows.forEach(function (rec, i) {
      var keys = Object.keys(rec), id = keys.filter(function (k) { return /UID$/.test(k); })[0], row;
      if (!i) { row = table.insertRow(); keys.forEach(function (k) { row.appendChild(document.createElement('th')).textContent = k; }); }
      row = table.insertRow();
      keys.forEach(function (k) {
        var c = row.insertCell(), v = rec[k] == null || typeof rec[k] != 'object' ? rec[k] : JSON.stringify(rec[k]);
        if (k == id && edit) { c = c.appendChild(document.createElement('a')); c.href = edit + v; }
        c.textContent = v == null ? '' : v;
      });
    });
  });
})();
</script>
