<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AssetEditModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var a = Model.Asset; string services = "", files = "";
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     var src = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Asset>(a.mNotes, new bravator.Json.ExtJsonDateConverter());
     src.cID = src.cBarcode = a.cID; services = a.mWarrantyInfo;
     var i = (a.mUncertaintyNotes ?? "").IndexOf(")::("); if (i >= 0) files = a.mUncertaintyNotes.Substring(i + 4);
     a = src; } %>
<% if (Model.Type != null) { %><p>Type: <%: Model.Type.cModelNumber %> <%: Model.Type.cDescription %></p><% } %>
<% if (a.nAssetUID != Guid.Empty) { %><p>
<a href="<%= Url.Action("OpenWorkOrder", new { nAssetUID = a.nAssetUID }) %>">OpenWorkOrder</a>
<a href="<%= Url.Action("CombineWorkOrders", new { id = a.nAssetUID }) %>">CombineWorkOrders</a>
<a href="<%= Url.Action("ListRelationships", new { id = a.nAssetUID }) %>">ListRelationships</a>
<a href="<%= Url.Action("Clone", new { id = a.nAssetUID, utcOffset = 0 }) %>">Clone</a>
<a href="<%= Url.Action("AssetEdit", "ToolAssignment", new { assetId = a.nAssetUID }) %>"><%: L.__("TOOL_ASSIGNMENTS") %></a>
<a href="<%= Url.Action("AddMode", "ToolAssignment", new { id = a.nAssetUID }) %>"><%: L.__("CHECK_OUT") %></a>
<button type="button" id="receive">Receive</button> <a id="workorder"></a></p><% } %>
<% Html.RenderPartial("EditForm", a); %>
<% if (a.nAssetUID != Guid.Empty && (string)ViewContext.RouteData.Values["action"] == "Edit")
   using (var db = new bravator.Models.CymeToDataContext()) { %>
<h3><%: L.__("SERVICES") %></h3>
<ul><% foreach (var s in db.AssetServices.Where(x => x.nAssetUID == a.nAssetUID && x.lDeleted == 0).ToList()) { var type = bravator.Models.ServiceType.Retrieve(s.nServiceTypeUID); %>
<li><a href="<%= Url.Action("Edit", "AssetService", new { id = s.nAssetServiceUID }) %>"><%: type == null ? "" : type.cServiceName %></a> <%: s.tNextMaintDate %>
  <button type="button" data-url="<%= Url.Action("Delete", "AssetService", new { id = s.nAssetServiceUID }) %>"><%: L.__("DELETE") %></button></li><% } %>
<li><a href="<%= Url.Action("Create", "AssetService", new { AssetUID = a.nAssetUID }) %>"><%: L.__("ADD") %></a></li></ul>
<h3><%: L.__("FILES") %></h3>
<ul><% foreach (var f in (from af in db.AssetFiles join fi in db.Files on af.nFileUID equals fi.nFileUID where af.nAssetUID == a.nAssetUID && af.lDeleted == 0
     select new { af.nAssetFileUID, af.lPrivate, fi.nFileUID, fi.cFileName }).ToList()) { %>
<li><a href="<%= Url.Action("Open", "File", new { id = f.nFileUID }) %>"><%: f.cFileName %></a> <%: f.lPrivate != 0 ? L.__("PRIVATE") : "" %>
  <button type="button" data-url="<%= Url.Action("MarkFilePrivate", new { fileID = f.nAssetFileUID, lPrivate = f.lPrivate == 0 }) %>"><%: L.__(f.lPrivate == 0 ? "MARK_PRIVATE" : "MARK_PUBLIC") %></button>
  <button type="button" data-url="<%= Url.Action("RemoveAssetFile", new { assetFileID = f.nAssetFileUID }) %>"><%: L.__("REMOVE") %></button></li><% } %></ul>
<form id="attach"><input type="hidden" name="assetID" value="<%= a.nAssetUID %>" /><select name="fileID">
<% foreach (var f in db.Files.Where(x => x.lDeleted == 0).Select(x => new { x.nFileUID, x.cFileName }).ToList()) { %><option value="<%= f.nFileUID %>"><%: f.cFileName %></option><% } %>
</select> <label><input type="checkbox" name="lPrivate" value="true" /><input type="hidden" name="lPrivate" value="false" /> <%: L.__("PRIVATE") %></label> <button type="submit"><%: L.__("ATTACH_FILE") %></button>
<a href="<%= Url.Action("Create", "File") %>"><%: L.__("ADD") %></a></form>
<% var children = db.Assets.Where(x => x.nParentUID == a.nAssetUID && x.lDeleted == 0).ToList(); if (children.Count > 0) { %>
<h3><%: L.__("BULK_CHANGE") %></h3>
<form method="get" action="<%= Url.Action("Manage", "BulkChange") %>"><input type="hidden" name="masterAssetUID" value="<%= a.nAssetUID %>" />
<% foreach (var c in children) { %><label><input type="checkbox" name="childrenAssets" value="<%= c.nAssetUID %>" checked /> <%: c.cBarcode %> <%: c.cDescription %></label><br /><% } %>
<button type="submit"><%: L.__("BULK_CHANGE") %></button></form>
<% } } %>
<% if (a.nAssetUID != Guid.Empty) { %><script>
function call(url, body) {
  body = new URLSearchParams(body);
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
document.querySelectorAll('button[data-url]').forEach(function (b) {
  b.onclick = function () { call(b.getAttribute('data-url')).then(function (res) { document.getElementById('message').textContent = res.message || ''; if (res.success) location.reload(); }); };
});
document.getElementById('receive').onclick = function () {
  call('<%= Url.Action("Receive", new { nAssetUID = a.nAssetUID }) %>').then(function (res) {
    var link = document.getElementById('workorder');
    if (!res.success) { document.getElementById('message').textContent = 'Receive: ' + JSON.stringify(res); return; }
    link.href = '<%= Url.Action("Edit", "CallSheet", new { id = "" }) %>/' + res.nCallSheetUID; link.textContent = res.nCallSheetUID;
  });
};
if (document.getElementById('attach')) postForm(document.getElementById('attach'), '<%= Url.Action("AttachFile") %>', [], function () { location.reload(); });
</script><% } %>
<input type="hidden" form="edit" name="AssetServicesToClone" value="<%: services %>" />
<input type="hidden" form="edit" name="AssetFilesToClone" value="<%: files %>" />
</asp:Content>
