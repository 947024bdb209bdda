<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<ul id="tree"></ul>
<script>
function show(nodes, ul) {
  nodes.forEach(function (n) {
    var li = ul.appendChild(document.createElement('li')), a = li.appendChild(document.createElement('a'));
    a.textContent = n.text;
    if (!n.children || !n.children.length) a.href = '<%= Url.Content("~/SecurityGroup/EditControlSecurity") %>?Screen=' + encodeURIComponent(n.nodeval) + '&Control=' + encodeURIComponent(n.id);
    else show(n.children, li.appendChild(document.createElement('ul')));
  });
}
fetch('<%= Url.Action("GetMETCALNodes") %>', { method: 'POST', body: new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }), credentials: 'same-origin' })
  .then(function (r) { return r.json(); }).then(function (res) { show(Array.isArray(res) ? res : res.children || res.data || [], document.getElementById('tree')); });
</script>
</asp:Content>
