<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Request["Screen"] %> <%: Request["Control"] %></h1>
<ul id="tree"></ul>
<div id="content"></div>
<script>
function show(nodes, ul) {
  nodes.forEach(function (n) {
    var li = ul.appendChild(document.createElement('li')), a = li.appendChild(document.createElement('a'));
    a.textContent = n.text;
    if (n.nHelpNodeUID) { a.href = '#'; a.onclick = function (ev) { ev.preventDefault(); fetch('<%= Url.Action("GetHelpNodeContent") %>?HelpNodeUID=' + n.nHelpNodeUID, { credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) { document.getElementById('content').innerHTML = t; }); }; }
    if (n.children) show(n.children, li.appendChild(document.createElement('ul')));
  });
}
fetch('<%= Url.Action("ListHelpTree") %>', { credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (t) { show(t, document.getElementById('tree')); });
</script>
</asp:Content>
