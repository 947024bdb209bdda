<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Before the form ViewData["CheckForm"] saves, posts its name to ViewData["CheckUrl"] (a controller's IsDuplicate, which
     answers success when the name is in use) with ViewData["CheckFields"] (parameter=field, as a query string), unless
     those fields still hold the values the page opened with; a name in use is shown and not saved --%>
<script>
(function (f) {
  var save = f.onsubmit, fields = new URLSearchParams('<%= ViewData["CheckFields"] %>'), opened = new FormData(f);
  f.onsubmit = function (ev) {
    ev.preventDefault();
    var body = new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }), changed = false;
    fields.forEach(function (field, key) { body.append(key, f.elements[field].value); changed = changed || f.elements[field].value != opened.get(field); });
    if (!changed) return save.call(f, ev);
    fetch('<%= ViewData["CheckUrl"] %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).catch(function () { return {}; }).then(function (res) {
      if (res.success) document.getElementById('message').textContent = res.message; else save.call(f, ev);
    });
  };
})(document.getElementById('<%= ViewData["CheckForm"] %>'));
</script>
