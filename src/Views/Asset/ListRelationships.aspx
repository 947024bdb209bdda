<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Asset>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("Edit", new { id = Model.nAssetUID }) %>"><%: Model.cBarcode %></a> <%: Model.cDescription %></p>
<div id="tree"></div>
<form id="check"><%= Html.AntiForgeryToken() %><label>nTargetUID <input name="nTargetUID" /></label> <button type="submit">CheckForCircularReferences</button></form>
<p id="message"></p>
<script>
function node(n) {
  var li = document.createElement('li'), a = li.appendChild(document.createElement('a'));
  a.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + n.UID; a.textContent = n.text;
  if (n.children) { var ul = li.appendChild(document.createElement('ul')); n.children.forEach(function (c) { ul.appendChild(node(c)); }); }
  return li;
}
fetch('<%= Url.Action("GetRelationshipTree", new { id = Model.nAssetUID }) %>', { credentials: 'same-origin' }).then(function (r) { return r.json(); })
  .then(function (t) { var ul = document.createElement('ul'); t.forEach(function (n) { ul.appendChild(node(n)); }); document.getElementById('tree').appendChild(ul); });
document.getElementById('check').onsubmit = function (ev) {
  ev.preventDefault();
  fetch('<%= Url.Action("CheckForCircularReferences", new { nAssetUID = Model.nAssetUID }) %>', { method: 'POST', body: new URLSearchParams(new FormData(this)), credentials: 'same-origin' })
    .then(function (r) { return r.json(); }).then(function (res) { document.getElementById('message').textContent = res.asset ? 'Circular: ' + res.asset.cBarcode : 'OK'; });
};
</script>
</asp:Content>
