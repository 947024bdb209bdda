<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.vw_CallSheet>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="remove"><%= Html.AntiForgeryToken() %><input type="hidden" name="sessionID" value="<%= ViewBag.SessionID %>" />
<% foreach (var cs in Model) { %><label><input type="checkbox" name="callsheets" value="<%= cs.nCallSheetUID %>" /> <%: cs.cCallSheetNumber %> <%: cs.cBarcode %> <%: cs.cDescription %></label><br /><% } %>
<button type="submit">RemoveCallSheets</button></form>
<form id="find"><label><%: L.__("WORK_ORDERS") %> <input name="number" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<form id="add"><input type="hidden" name="sessionID" value="<%= ViewBag.SessionID %>" /><div id="found"></div><button type="submit"><%: L.__("ADD") %></button></form>
<form id="print"><input type="hidden" name="sessionID" value="<%= ViewBag.SessionID %>" />
<label>nReportType <select name="nReportType"><option value="1">Cert</option><option value="2">2</option></select></label>
<label>nOutputType <select name="nOutputType"><option value="1">PDF</option><option value="2">Zip</option></select></label>
<label>printType <select name="printType"><option>Print</option><option>Export</option></select></label>
<button type="submit">PrintData</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
// AddCallSheets and RemoveCallSheets answer nothing: the page reloads to show the batch.
[['remove', '<%= Url.Action("RemoveCallSheets") %>'], ['add', '<%= Url.Action("AddCallSheets") %>']].forEach(function (a) {
  var form = document.getElementById(a[0]);
  form.onsubmit = function (ev) {
    ev.preventDefault();
    var body = new URLSearchParams(new FormData(form));
    if (!body.has('__RequestVerificationToken')) body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
    fetch(a[1], { method: 'POST', body: body, credentials: 'same-origin' }).then(function () { location.reload(); });
  };
});
postForm(document.getElementById('print'), '<%= Url.Action("PrintData") %>', [], function (res) {
  location.href = '<%= Url.Action("DownloadFile", "FileManager") %>/' + res.message;
});

document.getElementById('find').onsubmit = function (ev) {
  ev.preventDefault();
  var body = new URLSearchParams({ Context: 'FindCallsheet', start: 0, limit: 100, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value,
    Filter: JSON.stringify([{ Column: 'cs.cCallSheetNumber', Operation: 'CONTAINS', Value: this.number.value }]) });
  fetch('<%= Url.Content("~/Grid/LoadData") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    var found = document.getElementById('found'); found.innerHTML = '';
    res.records.forEach(function (r) {
      var l = found.appendChild(document.createElement('label')), c = l.appendChild(document.createElement('input'));
      c.type = 'checkbox'; c.name = 'callsheets'; c.value = r.UID; l.appendChild(document.createTextNode(' ' + r.cCallSheetNumber + ' ' + (r.cBarcode || '')));
      found.appendChild(document.createElement('br'));
    });
  });
};
</script>
</asp:Content>
