<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BulkChangeModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var master = bravator.Models.Asset.Retrieve(Model.MasterAssetUID); %>
<p>Master: <a href="<%= Url.Action("Edit", "Asset", new { id = Model.MasterAssetUID }) %>"><%: master == null ? "" : master.cBarcode %></a></p>
<form id="f"><%= Html.AntiForgeryToken() %>
<input type="hidden" name="masterAssetUID" value="<%= Model.MasterAssetUID %>" /><input type="hidden" name="contextElements" />
<p>Assets:</p>
<% foreach (var a in Model.ChildrenAssets) { %><label><input type="checkbox" name="assets" value="<%= a.nAssetUID %>" checked /> <%: a.cBarcode %> <%: a.cDescription %></label><br /><% } %>
<p>Fields to copy:</p>
<% foreach (var p in typeof(bravator.Models.Asset).GetProperties().Where(p => p.IsDefined(typeof(System.Data.Linq.Mapping.ColumnAttribute), false) && p.CanWrite && !p.Name.EndsWith("AssetUID"))) { %>
<label><input type="checkbox" data-field="<%= p.Name %>" /> <%= p.Name %></label>
<% } %>
<p><label>additionalNote <textarea name="additionalNote" rows="3" cols="60"></textarea></label></p>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var f = document.getElementById('f');
f.onchange = function () {
  f.contextElements.value = JSON.stringify(Array.from(f.querySelectorAll('[data-field]:checked'), function (c) { return { Copy: true, Field: c.getAttribute('data-field'), Label: c.parentNode.textContent.trim(), Form: 'Asset' }; }));
};
postForm(f);
fetch('<%= Url.Action("LoadAssetBulkFields", new { context = "AssetBulkFields" }) %>', { credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
  var data = /"data":\s*(\{[\s\S]*?\}),\s*"autoLoad"/.exec(t);
  (data ? JSON.parse(data[1]).records : []).forEach(function (r) {
    var c = r.cForm != 'AssetEx' && f.querySelector('[data-field="' + r.cValue + '"]');
    if (c) c.nextSibling.textContent = ' ' + r.cDefaultLabel;
  });
});
</script>
</asp:Content>
