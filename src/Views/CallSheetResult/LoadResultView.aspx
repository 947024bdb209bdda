<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheetResult>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: Model.cDescription %> | <%: Model.cStatus %> | <%: Model.cCallSheetResultType %> | <%: Model.cDataOrigin %> | <%: Model.tStartTime %> - <%: Model.tEndTime %></p>
<p><%: Model.mNotes %></p>
<form id="ctx"><%= Html.AntiForgeryToken() %><input type="hidden" name="Tokens" value="<%= Model.nCallSheetResultUID %>" />
<input type="hidden" name="Context" value="GetMETCAL_Results_FullData" /><input type="hidden" name="start" value="0" /><input type="hidden" name="limit" value="1000" /></form>
<div id="points"></div>
<% if ((bool)ViewBag.allowEditing) { %>
<form id="upd"><input type="hidden" name="nCallSheetResultUID" value="<%= Model.nCallSheetResultUID %>" /><label>field <input name="field" /></label> <label>newVal <input name="newVal" /></label> <button type="submit">InstantUpdate</button></form>
<form id="del"><label>nPointUID <select name="nPointUID" class="pt"></select></label> <button type="submit">DeletePoint</button></form>
<form id="pointdata"><input type="hidden" name="nCallSheetResultUID" value="<%= Model.nCallSheetResultUID %>" /><select name="nPointUID" class="pt"></select>
<label>columnInfo <select name="columnInfo" id="columns"></select></label> <label>newVal <input name="newVal" /></label>
<button type="submit" data-url="<%= Url.Action("ValidatePointData") %>">ValidatePointData</button> <button type="submit" data-url="<%= Url.Action("UpdatePointData") %>">UpdatePointData</button></form>
<form id="clone"><input type="hidden" name="nCallSheetResultUID" value="<%= Model.nCallSheetResultUID %>" /><label>nPointToCloneUID <select name="nPointToCloneUID" class="pt"></select></label>
<label>nPointOrdinal <input name="nPointOrdinal" size="4" /></label> <button type="submit">ClonePoint</button></form>
<% } %>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var c = document.getElementById('ctx');
postForm(c, '<%= Url.Content("~/Grid/LoadData") %>', [], function (res) { grid(res.records || [], document.getElementById('points'), 'UID',
  '<%= Url.Action("PointReadingsViewer", "Point", new { allowEditing = ViewBag.allowEditing, pointLocked = !(bool)ViewBag.workOrderUnlocked, nCallSheetUID = Model.nCallSheetUID }) %>&nPointUID=');
  var rows = res.records || [];
  document.querySelectorAll('select.pt').forEach(function (s) { s.innerHTML = ''; rows.forEach(function (r) { s.add(new Option(r.nPointOrdinal + ' ' + (r.cPointDescription || ''), r.UID)); }); });
  var columns = document.getElementById('columns');
  if (columns && !columns.options.length) Object.keys(rows[0] || {}).forEach(function (k) { if (k != 'UID') columns.add(new Option(k, 'Points.' + k)); });
  if (document.getElementById('clone')) document.getElementById('clone').nPointOrdinal.value = rows.length + 1; });
c.requestSubmit();
if (document.getElementById('upd')) { postForm(document.getElementById('upd'), '<%= Url.Action("InstantUpdate") %>'); postForm(document.getElementById('del'), '<%= Url.Action("DeletePoint") %>', [], function () { c.requestSubmit(); });
  document.querySelectorAll('#pointdata button').forEach(function (b) { b.onclick = function () { postForm(b.form, b.getAttribute('data-url'), [], function (res) {
    document.getElementById('message').textContent = b.textContent + ': ' + (res.message || 'OK'); if (/Update/.test(b.textContent)) c.requestSubmit(); }); }; });
  postForm(document.getElementById('clone'), '<%= Url.Action("ClonePoint") %>', [], function () { c.requestSubmit(); }); }
</script>
</asp:Content>
