<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Shipment>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); var id = Model.nShipmentUID; %>
<% if (id != Guid.Empty) { %>
<h3><%: L.__("SHIPMENT_ITEMS") %></h3>
<div id="items"></div>
<p><a href="<%= Url.Action("Edit", "ShipmentItem", new { id = Guid.Empty, nShipmentUID = id }) %>"><%: L.__("ADD") %></a></p>
<form id="find"><label>cBarcode <input name="cBarcode" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<form class="act" data-url="<%= Url.Action("BatchAddAssets") %>"><input type="hidden" name="nShipmentUID" value="<%= id %>" /><div id="assets"></div>
<button type="submit">BatchAddAssets</button></form>
<form class="act" data-url="<%= Url.Action("Unlock", new { id }) %>"><button type="submit">Unlock</button></form>
<form class="act" id="remove" data-url="<%= Url.Action("Delete", new { id }) %>"><button type="submit"><%: L.__("DELETE") %></button></form>
<script>
function post(url, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
post('<%= Url.Action("GetGridData", new { id }) %>', {}).then(function (res) {
  grid(res.records, document.getElementById('items'), 'UID', '<%= Url.Action("Edit", "ShipmentItem", new { id = "" }) %>/');
  document.querySelectorAll('#items a').forEach(function (a) { a.href += '?nShipmentUID=<%= id %>'; });
});
document.getElementById('find').onsubmit = function (ev) {
  ev.preventDefault();
  post('<%= Url.Content("~/Grid/LoadData") %>', { Context: 'FindAsset', start: 0, limit: 100,
    Filter: JSON.stringify([{ Column: 'ast.cBarcode', Operation: 'CONTAINS', Value: this.cBarcode.value }]) }).then(function (res) {
    var div = document.getElementById('assets'); div.innerHTML = '';
    res.records.forEach(function (a) {
      var l = div.appendChild(document.createElement('label')), c = l.appendChild(document.createElement('input'));
      c.type = 'checkbox'; c.name = 'assets'; c.value = a.UID; l.appendChild(document.createTextNode(' ' + a.cBarcode + ' ' + (a.cDescription || ''))); div.appendChild(document.createElement('br'));
    });
  });
};
if (document.getElementById('delete')) document.getElementById('remove').remove();
document.querySelectorAll('form.act').forEach(function (f) {
  postForm(f, f.getAttribute('data-url'), [], function () { location.href = f.id == 'remove' ? '<%= Url.Action("Find") %>' : location.href; });
});
</script>
<% } %>
</asp:Content>
