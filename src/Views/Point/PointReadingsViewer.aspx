<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Point>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: bravator.Helpers.PointHelper.GetPointDescription(Model.nPointUID) %></p>
<form id="ctx"><%= Html.AntiForgeryToken() %><input type="hidden" name="Tokens" value="<%= Model.nPointUID %>" /><input type="hidden" name="Context" value="GetPointReadings" />
<input type="hidden" name="start" value="0" /><input type="hidden" name="limit" value="1000" /></form>
<div id="readings"></div>
<% if ((bool)ViewBag.allowEditing && !(bool)ViewBag.pointLocked) { %>
<form id="del"><label>nPointReadingUID <select name="nPointReadingUID" class="rd"></select></label> <button type="submit">DeletePointReading</button></form>
<form id="readingdata"><input type="hidden" name="nPointUID" value="<%= Model.nPointUID %>" /><select name="nPointReadingUID" class="rd"></select>
<label>ColumnInfo <select name="ColumnInfo" id="columns"></select></label> <label>NewVal <input name="NewVal" /></label>
<button type="submit" data-url="<%= Url.Action("ValidatePointReadingData") %>">ValidatePointReadingData</button> <button type="submit" data-url="<%= Url.Action("UpdatePointReadingData") %>">UpdatePointReadingData</button></form>
<form id="clone"><input type="hidden" name="nPointUID" value="<%= Model.nPointUID %>" /><label>nPointReadingToCloneUID <select name="nPointReadingToCloneUID" class="rd"></select></label>
<label>nReadingOrdinal <input name="nReadingOrdinal" size="4" /></label> <button type="submit">ClonePointReading</button></form>
<% } %>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var c = document.getElementById('ctx');
postForm(c, '<%= Url.Content("~/Grid/LoadData") %>', [], function (res) { grid(res.records || [], document.getElementById('readings'));
  var rows = res.records || [], columns = document.getElementById('columns');
  document.querySelectorAll('select.rd').forEach(function (s) { s.innerHTML = ''; rows.forEach(function (r) { s.add(new Option(r.nReadingOrdinal + ' ' + r.nReading, r.UID)); }); });
  if (columns && !columns.options.length) Object.keys(rows[0] || {}).forEach(function (k) { if (k != 'UID') columns.add(new Option(k, 'PointReadings.' + k)); });
  if (document.getElementById('clone')) document.getElementById('clone').nReadingOrdinal.value = rows.length + 1; });
c.requestSubmit();
if (document.getElementById('del')) { postForm(document.getElementById('del'), '<%= Url.Action("DeletePointReading") %>', [], function () { c.requestSubmit(); });
  document.querySelectorAll('#readingdata button').forEach(function (b) { b.onclick = function () { postForm(b.form, b.getAttribute('data-url'), [], function (res) {
    document.getElementById('message').textContent = b.textContent + ': ' + (res.message || 'OK'); if (/Update/.test(b.textContent)) c.requestSubmit(); }); }; });
  postForm(document.getElementById('clone'), '<%= Url.Action("ClonePointReading") %>', [], function () { c.requestSubmit(); }); }
</script>
</asp:Content>
