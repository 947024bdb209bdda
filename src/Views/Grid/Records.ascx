<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Lists the records a JSON action answers: ViewData["Source"] (action URL), ViewData["Params"] (query string), ViewData["Edit"] (link base) --%>
<%= Html.AntiForgeryToken() %>
<div id="records"></div>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
(function () {
  var body = new URLSearchParams('<%= ViewData["Params"] %>' + location.search.replace('?', '&'));
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  fetch('<%= ViewData["Source"] %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    var rows = Array.isArray(res) ? res : res.Records || res.records || res.results || res.list || res.root || res.rows || res.data || [];
    grid(rows, document.getElementById('records'), rows.length ? Object.keys(rows[0]).filter(function (k) { return /UID$/.test(k); })[0] : null, '<%= ViewData["Edit"] %>');
  });
})();
</script>
