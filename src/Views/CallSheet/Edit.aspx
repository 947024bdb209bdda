<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.vw_CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var id = Model.nCallSheetUID; var isNew = id == Guid.Empty; var unlocked = Session["isUnlocked"] != null; %>
<% Func<string, string, string> act = (label, url) => "<form data-action=\"" + url + "\"><input type=\"hidden\" name=\"isUnlockedFlag\" value=\"" + (unlocked ? "true" : "false") + "\" /><button type=\"submit\">" + HttpUtility.HtmlEncode(label) + "</button></form>"; %>
<% if (!isNew) { %>
<p><%: Model.cCallSheetNumber %> | <%: Model.cBarcode %> <%: Model.cManufacturer %> <%: Model.cModelNumber %> <%: Model.cDescription %> SN <%: Model.cSerialNumber %> | <%: Model.cFacilityName %> | <%: ViewData["AttributesName"] %></p>
<p><a href="<%= Url.Action("Edit", "Asset", new { id = Model.nAssetUID }) %>">Asset</a>
<a href="<%= Url.Action("ViewStickerNote", new { id }) %>">ViewStickerNote</a>
<a href="<%= Url.Action("AmbientConditions") %>">AmbientConditions</a>
<a href="<%= Url.Action("Batch", new { masterUID = id }) %>">Batch</a>
<a id="batchchange" href="<%= Url.Action("Edit", "BatchChange", new { CallSheets = id }) %>">BatchChange</a>
<% if (bravator.Models.TagMapModel.HasTagMaps(id)) { %><a href="<%= Url.Action("ShowPartialProcedure", "TagMap", new { nCallSheetUID = id }) %>">ShowPartialProcedure</a><% } %>
<% if (Model.IsClosed && !unlocked) { %><button id="unlock">Unlock</button><% } %>
<% if (unlocked) { %><button id="relock">DestroyUnlockSession</button><% } %></p>
<% } %>
<% ViewData["OwnDeleteForm"] = true; Html.RenderPartial("EditForm", isNew ? new bravator.Models.CallSheet() : bravator.Models.CallSheet.Retrieve(id)); %>
<input type="hidden" form="edit" name="revisionAnswer" value="no" />
<input type="hidden" form="edit" name="isUnlockedFlag" value="<%= unlocked ? "true" : "false" %>" />
<% if (!isNew) using (var db = new bravator.Models.CymeToDataContext()) { var uq = unlocked ? "&isUnlockedFlag=true" : ""; %>
<h3><%: L.__("LOG_NOTES") %></h3>
<table><tr><th>tDate</th><th>cStatus</th><th>cType</th><th>mLogNote</th><th></th></tr>
<% foreach (var x in db.CallSheetLog.Where(x => x.nCallSheetUID == id && x.lDeleted == 0).OrderBy(x => x.tDate).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "CallSheetLog", new { id = x.nCallSheetLogUID }) + uq.Replace('&', '?') %>"><%: x.tDate %></a></td><td><%: x.cStatus %></td><td><%: x.cType %></td><td><%: x.mLogNote %></td><td><%= act(L.__("DELETE"), Url.Action("Delete", "CallSheetLog", new { id = x.nCallSheetLogUID })) %></td></tr><% } %></table>
<p><a href="<%= Url.Action("Create", "CallSheetLog", new { CallSheetID = id }) + uq %>"><%: L.__("ADD") %></a> <a href="<%= Url.Action("Find", "CallSheetLog") %>"><%: L.__("FIND") %></a></p>

<h3><%: L.__("PARTS") %></h3>
<table><tr><th>cPartNumber</th><th>cDescription</th><th>nQuantity</th><th>nCost</th><th>tUsedDate</th><th></th></tr>
<% foreach (var x in db.CallSheetPartsLink.Where(x => x.nCallSheetUID == id && x.lDeleted == 0).ToList()) { var part = db.Parts.FirstOrDefault(p => p.nPartUID == x.nPartUID); %>
<tr><td><a href="<%= Url.Action("Edit", "CallSheetPartsLink", new { id = x.nCallSheetPartLinkUID }) + uq.Replace('&', '?') %>"><%: part == null ? "" : part.cPartNumber %></a></td><td><%: part == null ? "" : part.cDescription %></td><td><%: x.nQuantity %></td><td><%: x.nCost %></td><td><%: x.tUsedDate %></td><td><%= act(L.__("DELETE"), Url.Action("Delete", "CallSheetPartsLink", new { id = x.nCallSheetPartLinkUID })) %></td></tr><% } %></table>
<form method="get" action="<%= Url.Action("Create", "CallSheetPartsLink") %>"><input type="hidden" name="CallSheetID" value="<%= id %>" /><% if (unlocked) { %><input type="hidden" name="isUnlockedFlag" value="true" /><% } %>
<select name="PartID"><% foreach (var p in db.Parts.Where(p => p.lDeleted == 0 && p.lActive != 0).OrderBy(p => p.cPartNumber).ToList()) { %><option value="<%= p.nPartUID %>"><%: p.cPartNumber %> <%: p.cDescription %></option><% } %></select>
<button type="submit"><%: L.__("ADD") %></button> <a href="<%= Url.Action("Find", "CallSheetPartsLink") %>"><%: L.__("FIND") %></a></form>

<h3><%: L.__("LABOR") %></h3>
<table><tr><th>tStartTime</th><th>tEndTime</th><th>nDuration</th><th>cLaborAccount</th><th>cUsername</th><th></th></tr>
<% foreach (var x in db.Labor.Where(x => x.nCallSheetUID == id && x.lDeleted == 0).OrderBy(x => x.tStartTime).ToList()) { var user = db.Users.FirstOrDefault(u => u.nUserUID == x.nUserUID); %>
<tr><td><a href="<%= Url.Action("Edit", "Labor", new { id = x.nLaborUID }) + uq.Replace('&', '?') %>"><%: x.tStartTime %></a></td><td><%: x.tEndTime %></td><td><%: x.nDuration %></td><td><%: x.cLaborAccount %></td><td><%: user == null ? "" : user.cUsername %></td><td><%= act(L.__("DELETE"), Url.Action("Delete", "Labor", new { id = x.nLaborUID })) %></td></tr><% } %></table>
<p><a href="<%= Url.Action("Create", "Labor", new { CallSheetID = id }) + uq %>"><%: L.__("ADD") %></a> <a href="<%= Url.Action("Find", "Labor") %>"><%: L.__("FIND") %></a></p>

<h3><%: L.__("STANDARDS") %></h3>
<table><tr><th>cBarcode</th><th>cDescription</th><th>tMaintDate</th><th>tMaintNextDate</th><th></th></tr>
<% foreach (var x in db.CallSheetStandardLink.Where(x => x.nCallSheetUID == id && x.lDeleted == 0 && x.lActive != 0).ToList()) { var std = db.Assets.FirstOrDefault(a => a.nAssetUID == x.nAssetUID); %>
<tr><td><a href="<%= Url.Action("Edit", "CallSheetStandardLink", new { id = x.nCallSheetStandardLinkUID }) %>"><%: std == null ? "" : std.cBarcode %></a></td><td><%: std == null ? "" : std.cDescription %></td><td><%: x.tMaintDate %></td><td><%: x.tMaintNextDate %></td><td><%= act(L.__("REMOVE"), Url.Action("RemoveStandard", new { id = x.nCallSheetStandardLinkUID })) %></td></tr><% } %></table>
<form id="standards"><select multiple name="nAssetUID"><% foreach (var a in db.Assets.Where(a => a.lStandard != 0 && a.lDeleted == 0 && a.lActive != 0 && a.nAssetUID != Model.nAssetUID).OrderBy(a => a.cBarcode).ToList()) { %><option value="<%= a.nAssetUID %>"><%: a.cBarcode %> <%: a.cDescription %></option><% } %></select>
<button type="submit"><%: L.__("ADD") %></button></form>

<h3><%: L.__("ACCREDITATIONS") %></h3>
<table><tr><th>cCode</th><th>cDescription</th><th></th></tr>
<% foreach (var x in db.CallSheetAccreditationLink.Where(x => x.nCallSheetUID == id && x.lDeleted == 0 && x.lActive != 0).ToList()) { var acc = db.Accreditations.FirstOrDefault(a => a.nAccreditationUID == x.nAccreditationUID); %>
<tr><td><%: acc == null ? "" : acc.cCode %></td><td><%: acc == null ? "" : acc.cDescription %></td><td><%= act(L.__("REMOVE"), Url.Action("RemoveAccreditation", new { id = x.nCallSheetAccreditationLinkUID })) %></td></tr><% } %></table>
<form data-action="<%= Url.Action("AddAccreditations", new { nCallSheetUID = id }) %>"><select multiple name="nAccreditationUIDS"><% foreach (var a in db.Accreditations.Where(a => a.lDeleted == 0 && a.lActive != 0).OrderBy(a => a.cCode).ToList()) { %><option value="<%= a.nAccreditationUID %>"><%: a.cCode %> <%: a.cDescription %></option><% } %></select>
<button type="submit"><%: L.__("ADD") %></button></form>

<h3><%: L.__("FILES") %></h3>
<table><tr><th>cFileName</th><th>cFileType</th><th>lPrivate</th><th>lCert</th><th>lCertCurrent</th><th></th></tr>
<% foreach (var x in db.CallSheetFiles.Where(x => x.nCallSheetUID == id && x.lDeleted == 0 && x.lActive != 0).ToList()) { var file = db.Files.FirstOrDefault(f => f.nFileUID == x.nFileUID); %>
<tr><td><a href="<%= Url.Action("OpenFile", new { FileID = x.nCallSheetFileUID }) %>"><%: file == null ? "" : file.cFileName %></a></td><td><%: file == null ? "" : file.cFileType %></td><td><%: x.lPrivate %></td><td><%: x.lCert %></td><td><%: x.lCertCurrent %></td>
<td><%= act(L.__(x.lPrivate != 0 ? "PUBLIC" : "PRIVATE"), Url.Action("MarkFilePrivate", new { FileID = x.nCallSheetFileUID, Private = x.lPrivate == 0 })) %>
<%= act(L.__(x.lCertCurrent != 0 ? "NOT_CURRENT_CERT" : "CURRENT_CERT"), Url.Action("MarkFileCurrentCert", new { FileID = x.nCallSheetFileUID, CallsheetUID = id, Current = x.lCertCurrent == 0 })) %>
<%= act(L.__("REMOVE"), Url.Action("RemoveFile", new { CallSheetID = id, CallSheetFileID = x.nCallSheetFileUID })) %></td></tr><% } %></table>
<form data-action="<%= Url.Action("AttachFile", new { CallSheetID = id }) %>"><select name="FileID"><option value="<%= Guid.Empty %>"></option><% foreach (var f in db.Files.Where(f => f.lDeleted == 0 && f.lActive != 0 && f.nCallSheetAttributeUID == null).OrderBy(f => f.cFileName).ToList()) { %><option value="<%= f.nFileUID %>"><%: f.cFileName %> (<%: f.cFileType %>)</option><% } %></select>
<label><input type="checkbox" name="Private" value="true" /> lPrivate</label> <button type="submit"><%: L.__("ADD") %></button></form>
<form id="cert" data-action="<%= Url.Action("ReadCurrentCertFile", new { CallsheetUID = id }) %>"><select name="reportType"><option>Print</option><option>Export</option></select> <button type="submit"><%: L.__("CURRENT_CERT") %></button> <span></span></form>

<h3><%: L.__("INSTRUMENT_ATTRIBUTES") %></h3>
<% if (Model.nCallSheetAttributeUID != null) { %><p><a href="<%= Url.Action("OpenAttributeFile", new { id = Model.nCallSheetAttributeUID }) %>"><%: ViewData["AttributesName"] %></a></p>
<%= act(L.__("DELETE"), Url.Action("DeleteAttributes", new { nCallSheetUID = id })) %><% } %>
<form id="attributes"><input type="file" name="iAttributeFile" /> <button type="submit"><%: L.__("ADD") %></button></form>

<h3><%: L.__("RESULTS") %></h3>
<table><tr><th>cDescription</th><th>cStatus</th><th>cDataOrigin</th><th>tStartTime</th><th></th></tr>
<% foreach (var x in db.CallSheetResults.Where(x => x.nCallSheetUID == id && x.lDeleted == 0 && x.lActive != 0).OrderBy(x => x.nCallSheetResultOrdinal).ToList()) { %>
<tr><td><a href="<%= Url.Action("LoadResultView", "CallSheetResult", new { nCallSheetResultUID = x.nCallSheetResultUID, allowEditing = !Model.IsClosed || unlocked, workOrderUnlocked = !Model.IsClosed || unlocked }) %>"><%: x.cDescription %></a></td><td><%: x.cStatus %></td><td><%: x.cDataOrigin %></td><td><%: x.tStartTime %></td><td><%= act(L.__("DELETE"), Url.Action("DeleteWithDependents", "CallSheetResult", new { id = x.nCallSheetResultUID })) %></td></tr><% } %></table>
<p><% foreach (var import in new[] { "CompassImport", "CubytImport", "MetTempIIImport" }) { %><a class="import" href="<%= Url.Action(import, import, new { nCallSheetUID = id }) %>"><%= import %></a> <% } %></p>

<h3><%: L.__("PRINT") %></h3>
<form id="print" method="get" action="<%= Url.Action("DoPrint") %>"><input type="hidden" name="nCallSheetUID" value="<%= id %>" />
<select name="id"><% foreach (var r in bravator.Controllers.ReportController.GetComboReportList(true).Select(r => System.IO.Path.GetFileName(r.value)).Distinct()) { %><option><%: r %></option><% } %></select>
<label>start <input type="date" id="traceStart" /></label> <label>end <input type="date" id="traceEnd" /></label> <label>depth <input name="depth" size="3" /></label>
<input type="hidden" name="start" /><input type="hidden" name="end" /> <label><input type="checkbox" name="checkDupes" value="true" /> checkDupes</label>
<button type="submit"><%: L.__("PRINT") %></button></form>

<h3><%: L.__("DATA_SHEET") %></h3>
<form id="datasheet"><input type="hidden" name="nTypeUID" value="<%= Model.nTypeUID %>" /><input type="hidden" name="nProcedureUID" value="<%= Model.nProcedureUID %>" />
<input type="hidden" name="nTypeProcedureDefaultUID" value="<%= Model.nTypeProcedureDefaultUID %>" /><button type="submit">GetDataSheetType</button> <span></span></form>

<h3><%: L.__("PROMPT") %></h3>
<form method="get" action="<%= Url.Action("DynamicForm") %>"><input type="hidden" name="nCallSheetUID" value="<%= id %>" /><input type="hidden" name="nAssetUID" value="<%= Model.nAssetUID %>" />
<select name="prompt"><% foreach (var pr in db.Prompts.Where(p => p.lDeleted == 0 && p.lActive != 0).OrderBy(p => p.cPromptName).ToList()) {
  var type = db.PromptTypes.FirstOrDefault(t => t.nPromptTypeUID == pr.nPromptTypeUID);
  var dto = new Fluke.Calibration.DataTransfer.PromptDto { Name = pr.cPromptName, PromptType = type == null ? null : type.cPromptTypeDisplay };
  foreach (var f in db.PromptFields.Where(f => f.nPromptUID == pr.nPromptUID && f.lDeleted == 0 && f.lActive != 0).OrderBy(f => f.nOrdinal).ToList()) {
    var column = db.PromptColumns.FirstOrDefault(c => c.nPromptColumnUID == f.nPromptColumnUID); if (column == null) continue;
    var table = db.PromptTables.FirstOrDefault(t => t.nPromptTableUID == column.nPromptTableUID); if (table == null) continue;
    dto.Fields.Add(new Fluke.Calibration.DataTransfer.PromptFieldDto { TableName = table.cTableName, ColumnName = column.cColumnName, Ordinal = f.nOrdinal, Required = f.lRequired, ReadOnly = f.lReadOnly, MakeBlank = f.lMakeBlank, Variable = f.cVariable });
  } %><option value="<%: Newtonsoft.Json.JsonConvert.SerializeObject(dto) %>"><%: pr.cPromptName %></option><% } %></select>
<button type="submit">DynamicForm</button></form>

<h3><%: L.__("SIGNATURES") %></h3>
<p>nTechnicianApprovedByUID <%: Model.nTechnicianApprovedByUID %> | nQCApprovedByUID <%: Model.nQCApprovedByUID %></p>
<%= act("RemoveSignatures", Url.Action("RemoveSignatures", new { nCallSheetUID = id })) %>

<form id="delete" data-action="<%= Url.Action("Delete", new { id }) %>"><p><button type="submit"><%: L.__("DELETE") %></button></p></form>
<script>
function reload() { location.reload(); }
document.querySelectorAll('form[data-action]').forEach(function (f) { if (!f.id) postForm(f, f.getAttribute('data-action'), [], reload); });
postForm(document.getElementById('delete'), document.getElementById('delete').getAttribute('data-action'), [], function () { location.href = '<%= Url.Action("Find") %>'; });
postForm(document.getElementById('cert'), document.getElementById('cert').getAttribute('data-action'), [], function (res) {
  var s = document.querySelector('#cert span'); s.innerHTML = '';
  if (res.nFileUID) { var a = s.appendChild(document.createElement('a')); a.href = '<%= Url.Action("Open", "File", new { id = "" }) %>/' + res.nFileUID; a.textContent = res.nFileUID; }
  else s.textContent = '<%: L.__("NO_RECORDS_TO_DISPLAY") %>';
});
document.getElementById('standards').onsubmit = function (ev) {
  ev.preventDefault();
  var ids = Array.from(this.nAssetUID.selectedOptions).map(function (o) { return o.value; }).join(',');
  post('<%= Url.Action("AddStandards") %>', { nCallSheetUID: '<%= id %>', nAssetUIDS: ids }).then(function (r) { return r.json(); }).then(function (res) {
    document.getElementById('message').textContent = res.message; if (res.success) reload();
  });
};
document.getElementById('attributes').onsubmit = function (ev) {
  ev.preventDefault();
  var data = new FormData(this);
  if (!this.iAttributeFile.files.length) data.delete('iAttributeFile');
  post('<%= Url.Action("AttachAttributeFile", new { nCallSheetUID = id }) %>', data).then(function (r) { return r.json(); }).then(function (res) {
    document.getElementById('message').textContent = res.msg; if (res.success) reload();
  });
};
document.getElementById('datasheet').onsubmit = function (ev) {
  ev.preventDefault();
  var f = this, data = { nTypeUID: f.nTypeUID.value, nProcedureUID: f.nProcedureUID.value }, s = f.querySelector('span');
  Promise.all([post('<%= Url.Action("GetDataSheetType") %>', data).then(function (r) { return r.text(); }),
    post('<%= Url.Action("GetDataSheetFileUID") %>', data).then(function (r) { return r.json(); }),
    f.nTypeProcedureDefaultUID.value ? post('<%= Url.Action("GetDataSheetForTpd") %>', { nTypeProcedureDefaultUID: f.nTypeProcedureDefaultUID.value }).then(function (r) { return r.text(); }) : ''])
    .then(function (r) {
      s.textContent = r[0] + ' ' + r[2] + ' ';
      if (r[1].success) { var a = s.appendChild(document.createElement('a')); a.href = '<%= Url.Action("Open", "File", new { id = "" }) %>/' + r[1].message; a.textContent = r[1].message; }
    });
};
document.getElementById('print').onsubmit = function () {
  this.start.value = this.traceStart.value ? Date.parse(this.traceStart.value) : ''; this.end.value = this.traceEnd.value ? Date.parse(this.traceEnd.value) : '';
};
document.querySelectorAll('a.import').forEach(function (a) { a.href += '&utcOffsetInHours=' + (-new Date().getTimezoneOffset() / 60); });
</script>
<% } %>
<script>
function post(url, data) {
  var body = data instanceof FormData ? data : new URLSearchParams(data);
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' });
}
function session(url) { post(url, {}).then(function (r) { return r.json(); }).then(function (res) { document.getElementById('message').textContent = res.message; if (res.success) location.reload(); }); }
if (document.getElementById('batchchange')) document.getElementById('batchchange').onclick = function (ev) {
  ev.preventDefault(); var href = this.href;
  post('<%= Url.Action("ResetWorkOrders", "BatchChange") %>', {}).then(function () { location.href = href; });
};
if (document.getElementById('unlock')) document.getElementById('unlock').onclick = function () { session('<%= Url.Action("Unlock", new { id }) %>'); };
if (document.getElementById('relock')) document.getElementById('relock').onclick = function () { session('<%= Url.Action("DestroyUnlockSession") %>'); };
</script>
</asp:Content>
