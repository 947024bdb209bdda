<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.User>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Model.cUsername %></h1>
<% ViewData["Source"] = Url.Action("ListSecurityGroups", new { User = Model.nUserUID }); ViewData["Edit"] = Url.Action("Edit") + "/"; Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<form id="assign"><label>group <select name="group">
<% foreach (var g in bravator.Models.SecurityGroup.GetList(false)) { %><option value="<%= g.nSecurityGroupUID %>"><%: L.__(g.cGroupName) %></option><% } %>
</select></label> <button type="button" onclick="send('AssignMember')"><%: L.__("ADD") %></button> <button type="button" onclick="send('RemoveMember')"><%: L.__("REMOVE") %></button></form>
<% List<Guid> mine; using (var db = new bravator.Models.CymeToDataContext()) mine = db.spl_GetSecurityGroupsForUser(Model.nUserUID).Where(g => g.@checked != 0).Select(g => g.nSecurityGroupUID).ToList(); %>
<form id="roles"><input type="hidden" name="User" value="<%= Model.nUserUID %>" /><input type="hidden" name="Roles" />
<% foreach (var g in bravator.Models.SecurityGroup.GetList(false)) { %><label><input type="checkbox" value="<%= g.nSecurityGroupUID %>"<%= mine.Contains(g.nSecurityGroupUID) ? " checked" : "" %> /><%: L.__(g.cGroupName) %></label> <% } %>
<button type="submit"><%: L.__("SAVE_ROLES") %></button></form>
<p><a id="create" href="<%= Url.Action("Create") %>"><%: L.__("NEW_SECURITY_GROUP") %></a></p>
<p id="message"></p>
<script>
function send(action) {
  var body = new URLSearchParams({ user: '<%= Model.nUserUID %>', group: document.getElementById('assign').group.value, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
  fetch('<%= Url.Content("~/SecurityGroup/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); })
    .then(function (res) { document.getElementById('message').textContent = res.success ? 'OK' : JSON.stringify(res); if (res.success) location.reload(); });
}
var roles = document.getElementById('roles');
roles.addEventListener('submit', function () {
  roles.Roles.value = Array.from(roles.querySelectorAll('input[type=checkbox]:checked')).map(function (i) { return i.value; }).join(',');
}, true);
postForm(roles, '<%= Url.Action("AssignMemberRoles") %>', [], function () { location.reload(); });
</script>
</asp:Content>
