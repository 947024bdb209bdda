<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Nested grid of a parent row: ViewData NestedGridContext, PluginName, NestedGridListener, ParentLinkID, ChildLinkID, DataFilter --%>
<table id="<%: ViewData["PluginName"] %>" data-context="<%: ViewData["NestedGridContext"] %>" data-parent="<%: ViewData["ParentLinkID"] %>" data-child="<%: ViewData["ChildLinkID"] %>" data-listener="<%: ViewData["NestedGridListener"] %>"></table>
<script>
(function (table) {
  var body = new URLSearchParams({ Context: table.getAttribute('data-context'), Filter: '<%= HttpUtility.JavaScriptStringEncode((string)ViewData["DataFilter"] ?? "") %>' || '[]', Tokens: '<%= HttpUtility.JavaScriptStringEncode((string)ViewData["strReplace"] ?? "") %>', start: 0, limit: 100 });
  var token = document.querySelector('[name=__RequestVerificationToken]');
  if (token) body.append('__RequestVerificationToken', token.value);
  fetch('<%= Url.Content("~/Grid/LoadData") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    (res.records || []).forEach(function (rec, i) {
      var row;
      if (!i) { row = table.insertRow(); Object.keys(rec).forEach(function (k) { row.appendChild(document.createElement('th')).textContent = k; }); }
      row = table.insertRow();
      Object.keys(rec).forEach(function (k) { row.insertCell().textContent = rec[k] == null ? '' : rec[k]; });
    });
  });
})(document.getElementById('<%: ViewData["PluginName"] %>'));
</script>
