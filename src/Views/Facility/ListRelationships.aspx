<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Model == null ? "" : Model.cFacilityName %></h1>
<ul id="tree"></ul>
<script>
function show(nodes, ul) {
  nodes.forEach(function (n) {
    var li = ul.appendChild(document.createElement('li')), a = li.appendChild(document.createElement('a'));
    a.textContent = n.text; a.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + n.UID;
    if (n.children) show(n.children, li.appendChild(document.createElement('ul')));
  });
}
fetch('<%= Url.Action("GetRelationshipTree", new { id = Model == null ? Guid.Empty : Model.nFacilityUID }) %>', { credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (t) { show(t, document.getElementById('tree')); });
</script>
</asp:Content>
