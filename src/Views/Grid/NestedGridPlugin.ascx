<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Nested grid of a parent row: ViewData NestedGridContext, PluginName, NestedGridListener, ParentLinkID, ChildLinkID, DataFilter;
     its tokens (strReplace) follow the parent row's (none here), as its SQL reads them from strReplace2 on; the listener, a
     function of the page, is given the table and its records once shown --%>
<table id="<%: ViewData["PluginName"] %>" data-context="<%: ViewData["NestedGridContext"] %>" data-parent="<%: ViewData["ParentLinkID"] %>" data-child="<%: ViewData["ChildLinkID"] %>" data-listener="<%: ViewData["NestedGridListener"] %>"></table>
<script>
(function (table) {
  var tokens = '<%= HttpUtility.JavaScriptStringEncode((string)ViewData["strReplace"] ?? "") %>';
  var body = new URLSearchParams({ Context: table.getAttribute('data-context'), Filter: '<%= HttpUtility.JavaScriptStringEncode((string)ViewData["DataFilter"] ?? "") %>' || '[]', Tokens: tokens ? ',' + tokens : '', start: 0, limit: 100 });
  var token = document.querySelector('[name=__RequestVerificationToken]');
  if (token) body.append('__RequestVerificationToken', token.value);
  fetch('<%= Url.Content("~/Grid/LoadData") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    (res.records || []).forEach(function (rec, i) {
      var row;
      if (!i) { row = table.insertRow(); Object.keys(rec).forEach(function (k) { row.appendChild(document.createElement('th')).textContent = k; }); }
      row = table.insertRow();
      Object.keys(rec).forEach(function (k) { row.insertCell().textContent = rec[k] == null ? '' : rec[k]; });
    });
    if (typeof window[table.getAttribute('data-listener')] == 'function') window[table.getAttribute('data-listener')](table, res.records || []);
  });
})(document.getElementById('<%: ViewData["PluginName"] %>'));
</script>
