<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Type>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var t = Model; string defaults = "", files = "";
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     defaults = t.mReceivingNotes; files = t.mAccuracy;
     t = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Type>(t.mNotes, new bravator.Json.ExtJsonDateConverter()); } %>
<% if (ViewData["AssetCount"] != null) { %><p>
<a href="<%= Url.Action("Clone", new { id = t.nTypeUID, utcOffset = 0 }) %>">Clone</a> Assets: <%: ViewData["AssetCount"] %></p><% } %>
<% Html.RenderPartial("EditForm", t); %>
<input type="hidden" form="edit" name="TypeProcedureDefaultsToClone" value="<%: defaults %>" />
<input type="hidden" form="edit" name="TypeFilesToClone" value="<%: files %>" />
<% if (ViewData["AssetCount"] != null) { %>
<h3>TypeProcedureDefaults</h3>
<p><a href="<%= Url.Action("Create", "TypeProcedureDefault", new { nTypeUID = t.nTypeUID }) %>">Create</a>
<label><input type="checkbox" id="showInactive" onchange="procedures()" /> ShowInactive</label></p>
<div id="procedures"></div>
<h3>TypeFiles</h3>
<table>
<% using (var db = new bravator.Models.CymeToDataContext())
   foreach (var f in (from tf in db.TypeFiles join fl in db.Files on tf.nFileUID equals fl.nFileUID
                      where tf.nTypeUID == t.nTypeUID && tf.lDeleted == 0 select new { tf.nTypeFileUID, tf.lPrivate, fl.cFileName }).ToList()) { %>
<tr><td><a href="<%= Url.Action("OpenFile", new { FileID = f.nTypeFileUID }) %>"><%: f.cFileName %></a></td><td><%: f.lPrivate != 0 ? "Private" : "" %></td>
<td><form class="remove"><input type="hidden" name="typeFileID" value="<%= f.nTypeFileUID %>" /><button type="submit">Remove</button></form></td></tr>
<% } %>
</table>
<form id="attach"><input type="hidden" name="TypeID" value="<%= t.nTypeUID %>" />
<select name="FileID"><% using (var db = new bravator.Models.CymeToDataContext())
   foreach (var f in db.Files.Where(x => x.lDeleted == 0).Select(x => new { x.nFileUID, x.cFileName }).ToList()) { %>
<option value="<%= f.nFileUID %>"><%: f.cFileName %></option><% } %></select>
<label><input type="checkbox" name="Private" value="true" /> Private</label>
<button type="submit">Attach</button> <a href="<%= Url.Action("Create", "File") %>">Upload</a></form>
<h3><%: L.__("PARTS") %></h3>
<table id="parts">
<% using (var db = new bravator.Models.CymeToDataContext())
   foreach (var l in (from tp in db.TypePartsLink join pa in db.Parts on tp.nPartUID equals pa.nPartUID where tp.nTypeUID == t.nTypeUID && tp.lDeleted == 0
                      select new { tp.nTypePartLinkUID, tp.nQuantity, pa.cPartNumber, pa.cDescription }).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "TypePartsLink", new { id = l.nTypePartLinkUID }) %>"><%: l.cPartNumber %></a></td><td><%: l.cDescription %></td><td><%: l.nQuantity %></td></tr>
<% } %>
</table>
<form id="addpart" method="get" action="<%= Url.Action("Create", "TypePartsLink") %>"><input type="hidden" name="typeUID" value="<%= t.nTypeUID %>" /><select name="partUID">
<% using (var db = new bravator.Models.CymeToDataContext())
   foreach (var pa in db.Parts.Where(x => x.lActive != 0 && x.lDeleted == 0).Select(x => new { x.nPartUID, x.cPartNumber, x.cDescription }).ToList()) { %>
<option value="<%= pa.nPartUID %>"><%: pa.cPartNumber %> <%: pa.cDescription %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button></form>
<script>
function procedures() {
  var body = new URLSearchParams({ id: '<%= t.nTypeUID %>', showInactive: document.getElementById('showInactive').checked });
  fetch('<%= Url.Action("GetTypeProcedureGridData") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    grid(res.records || [], document.getElementById('procedures'), 'UID', '<%= Url.Action("Edit", "TypeProcedureDefault", new { id = "" }) %>/');
  });
}
procedures();
Array.prototype.forEach.call(document.querySelectorAll('form.remove'), function (f) { postForm(f, '<%= Url.Action("RemoveTypeFile") %>', [], function () { location.reload(); }); });
postForm(document.getElementById('attach'), '<%= Url.Action("AttachFile") %>', [], function () { location.reload(); });
</script>
<% } %>
</asp:Content>
