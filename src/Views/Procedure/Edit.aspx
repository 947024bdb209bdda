<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Procedure>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var p = Model; var clone = new[] { "", "", "", "", "" };
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     clone = (p.mNotes + ")::()::()::()::(").Split(new[] { ")::(" }, StringSplitOptions.None);
     p = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Procedure>(clone[0], new bravator.Json.ExtJsonDateConverter()); } %>
<% if (p.nProcedureUID != Guid.Empty && (string)ViewContext.RouteData.Values["action"] != "Clone") { %><p><a href="<%= Url.Action("Clone", new { id = p.nProcedureUID, utcOffset = 0 }) %>">Clone</a></p><% } %>
<% Html.RenderPartial("EditForm", p); %>
<input type="hidden" form="edit" name="TypeProcedureDefaultsToClone" value="<%: clone[2] %>" />
<input type="hidden" form="edit" name="ProcedureStandardsToClone" value="<%: clone[3] %>" />
<input type="hidden" form="edit" name="ProcedurePartDefaultsToClone" value="<%: clone[4] %>" />
<% var id = p.nProcedureUID; if (id != Guid.Empty && (string)ViewContext.RouteData.Values["action"] != "Clone") using (var db = new bravator.Models.CymeToDataContext()) { %>
<h3><%: L.__("STANDARDS") %></h3>
<table id="standards">
<% foreach (var s in (from ps in db.ProcedureStandards join t in db.Types on ps.nTypeUID equals t.nTypeUID where ps.nProcedureUID == id && ps.lActive != 0 && ps.lDeleted == 0
                      select new { t.nTypeUID, t.cModelNumber, t.cDescription, ps.lAlternate }).ToList()) { %>
<tr><td><%: s.cModelNumber %></td><td><%: s.cDescription %></td>
<td><form class="act" data-action="SetStandardProcedureAlternate"><input type="hidden" name="nTypeUID" value="<%= s.nTypeUID %>" /><input type="hidden" name="value" value="<%= s.lAlternate != 0 ? 0 : -1 %>" />
<label><input type="checkbox" onchange="this.form.requestSubmit()"<%= s.lAlternate != 0 ? " checked" : "" %> /> <%: L.__("ALTERNATE") %></label></form></td>
<td><form class="act" data-action="DeleteDefaultStandardLink"><input type="hidden" name="nTypeUID" value="<%= s.nTypeUID %>" /><button type="submit"><%: L.__("REMOVE") %></button></form></td></tr>
<% } %>
</table>
<form class="act" data-action="AddDefaultStandardLinks"><select name="nTypeUID" multiple>
<% foreach (var t in db.Types.Where(x => x.lActive != 0 && x.lDeleted == 0).Select(x => new { x.nTypeUID, x.cModelNumber, x.cDescription }).ToList()) { %>
<option value="<%= t.nTypeUID %>"><%: t.cModelNumber %> <%: t.cDescription %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button></form>
<h3><%: L.__("PARTS") %></h3>
<table id="parts">
<% foreach (var d in (from pd in db.ProcedurePartDefaults join pa in db.Parts on pd.nPartUID equals pa.nPartUID where pd.nProcedureUID == id && pd.lActive != 0 && pd.lDeleted == 0
                      select new { pa.nPartUID, pa.cPartNumber, pa.cDescription, pd.nQuantity }).ToList()) { %>
<tr><td><%: d.cPartNumber %></td><td><%: d.cDescription %></td>
<td><form class="act" data-action="SetDefaultPartQuantity"><input type="hidden" name="nPartUID" value="<%= d.nPartUID %>" /><input name="quantity" value="<%: d.nQuantity.HasValue ? decimal.ToInt32(d.nQuantity.Value).ToString() : "" %>" size="4" /> <button type="submit"><%: L.__("SAVE") %></button></form></td>
<td><form class="act" data-action="DeleteDefaultPartLink"><input type="hidden" name="nPartUID" value="<%= d.nPartUID %>" /><button type="submit"><%: L.__("REMOVE") %></button></form></td></tr>
<% } %>
</table>
<form class="act" data-action="AddDefaultPartLinks"><select name="nPartUID" multiple>
<% foreach (var pa in db.Parts.Where(x => x.lActive != 0 && x.lDeleted == 0).Select(x => new { x.nPartUID, x.cPartNumber, x.cDescription }).ToList()) { %>
<option value="<%= pa.nPartUID %>"><%: pa.cPartNumber %> <%: pa.cDescription %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button></form>
<script>
<%-- The default standards' and parts' actions answer nothing: each posts its form with the procedure, then the screen is read again --%>
Array.prototype.forEach.call(document.querySelectorAll('form.act'), function (f) {
  f.onsubmit = function (ev) {
    ev.preventDefault();
    var body = new URLSearchParams(new FormData(f));
    body.append('nProcedureUID', '<%= id %>');
    body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
    fetch('<%= Url.Content("~/Procedure/") %>' + f.getAttribute('data-action'), { method: 'POST', body: body, credentials: 'same-origin' }).then(function () { location.reload(); });
  };
});
</script>
<% ViewData["Owner"] = "ProcedureID=" + id; ViewData["Attach"] = Url.Action("AttachFile"); ViewData["Remove"] = Url.Action("RemoveProcedureFile"); ViewData["RemoveField"] = "procedureFileID"; ViewData["Private"] = true;
   Html.RenderPartial("~/Views/File/Attached.ascx", (from pf in db.ProcedureFiles join fl in db.Files on pf.nFileUID equals fl.nFileUID where pf.nProcedureUID == id && pf.lDeleted == 0
     select new { pf.nProcedureFileUID, fl.nFileUID, fl.cFileName, pf.lPrivate }).ToList().Select(f => new[] { f.nProcedureFileUID.ToString(), f.nFileUID.ToString(), f.cFileName, f.lPrivate.ToString() })); %>
<% if (ViewData["locked"] != null) { %>
<%-- A locked procedure is read only until unlocked --%>
<p><%: L.__("LOCKED") %></p>
<form id="unlock"><input type="hidden" name="nProcedureUID" value="<%= id %>" /><button type="submit"><%: L.__("UNLOCK") %></button></form>
<script>
Array.prototype.forEach.call(document.querySelectorAll('form:not(#unlock) input, form:not(#unlock) select, form:not(#unlock) textarea, form:not(#unlock) button'), function (e) { e.disabled = true; });
postForm(document.getElementById('unlock'), '<%= Url.Action("Unlock") %>', [], function () { location.reload(); });
</script>
<% } %>
<% } %>
</asp:Content>
