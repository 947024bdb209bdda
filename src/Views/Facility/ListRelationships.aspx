<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Model == null ? "" : Model.cFacilityName %></h1>
<ul id="tree"></ul>
<form id="check"><%= Html.AntiForgeryToken() %><label>nTargetUID <input name="nTargetUID" /></label> <button type="submit">CheckForCircles</button></form>
<p id="message"></p>
<script>
function show(nodes, ul) {
  nodes.forEach(function (n) {
    var li = ul.appendChild(document.createElement('li')), a = li.appendChild(document.createElement('a'));
    a.textContent = n.text; a.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + n.UID;
    if (n.children) show(n.children, li.appendChild(document.createElement('ul')));
  });
}
fetch('<%= Url.Action("GetRelationshipTree", new { id = Model == null ? Guid.Empty : Model.nFacilityUID }) %>', { credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (t) { show(t, document.getElementById('tree')); });
document.getElementById('check').onsubmit = function (ev) {
  ev.preventDefault();
  fetch('<%= Url.Action("CheckForCircles", new { nFacilityUID = Model == null ? Guid.Empty : Model.nFacilityUID }) %>', { method: 'POST', body: new URLSearchParams(new FormData(this)), credentials: 'same-origin' })
    .then(function (r) { return r.json(); }).then(function (circular) { document.getElementById('message').textContent = circular ? 'Circular' : 'OK'; });
};
</script>
</asp:Content>
