<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BatchCallSheetModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<input type="hidden" name="nMasterCallSheetUID" value="<%= Model.nMasterCallSheetUID %>" />
<p>Work orders:</p>
<% foreach (var id in Model.nCallSheetUIDS) { var cs = bravator.Models.CallSheet.Retrieve(id); if (cs == null) continue; %>
<label><input type="checkbox" name="cids" value="<%= id %>" checked /> <%: cs.cCallSheetNumber %><%= id == Model.nMasterCallSheetUID ? " (master)" : "" %></label><br />
<% } %>
<p>Fields to copy:</p>
<% foreach (var p in typeof(bravator.Models.CallSheet).GetProperties().Where(p => p.IsDefined(typeof(System.Data.Linq.Mapping.ColumnAttribute), false) && p.CanWrite)) { %>
<label><input type="checkbox" name="toCopy" value="<%= p.Name %>" /> <%= p.Name %></label>
<% } %>
<p><% foreach (var o in new[] { "lCopyLogNotes", "lCopyLabor", "lCopyStandards", "lCopyAccreditations", "lAddMasterLogNotes", "lAddChildLogNotes" }) { %>
<label><input type="checkbox" name="<%= o %>" value="1" /> <%= o %></label><% } %>
<label><input type="checkbox" name="processAttributes" value="true" /> processAttributes</label>
<input type="hidden" name="clearSignatures" value="true" /></p>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p>
<h3><%: L.__("ADD") %></h3>
<table><tr><th>cCallSheetNumber</th><th>cCallSheetStatus</th><th></th></tr>
<% using (var db = new bravator.Models.CymeToDataContext()) foreach (var c in db.CallSheets.Where(c => c.lDeleted == 0 && c.lActive != 0 && (c.cCallSheetStatus ?? "") != "Closed" &&
     (c.nProcedureUID ?? Guid.Empty) == Model.nProcedureUID && !Model.nCallSheetUIDS.Contains(c.nCallSheetUID)).OrderByDescending(c => c.cCallSheetNumber).Take(100).ToList()) { %>
<tr><td><%: c.cCallSheetNumber %></td><td><%: c.cCallSheetStatus %></td><td><form class="add"><input type="hidden" name="nCallSheetUID" value="<%= c.nCallSheetUID %>" /><button type="submit"><%: L.__("ADD") %></button></form></td></tr><% } %></table>
<form class="add" data-action="CreateBatchWorkOrders"><button type="submit">CreateBatchWorkOrders</button></form>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script><script>
var f = document.getElementById('f'), token = document.querySelector('[name=__RequestVerificationToken]').value;
postForm(f);
var send = f.onsubmit;
f.onsubmit = function (ev) {
  ev.preventDefault();
  var body = new URLSearchParams({ nMasterCallSheetUID: f.nMasterCallSheetUID.value, __RequestVerificationToken: token });
  f.querySelectorAll('[name=cids]:checked').forEach(function (c) { body.append('callSheetUIDs', c.value); });
  fetch('<%= Url.Action("HaveSignatures") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
    f.clearSignatures.value = t === 'True' ? String(confirm('RemoveSignatures?')) : 'true';
    send.call(f, ev);
  });
};
document.querySelectorAll('form.add').forEach(function (a) {
  a.onsubmit = function (ev) {
    ev.preventDefault();
    var body = new URLSearchParams(new FormData(a)); body.append('__RequestVerificationToken', token);
    fetch('<%= Url.Content("~/CallSheet/") %>' + (a.getAttribute('data-action') || 'AddBatchWorkOrder'), { method: 'POST', body: body, credentials: 'same-origin' })
      .then(function () { location.reload(); });
  };
});
</script>
</asp:Content>
