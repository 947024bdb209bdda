<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.User>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Model.cUsername %></h1>
<% ViewData["Source"] = Url.Action("ListSecurityGroups", new { User = Model.nUserUID }); ViewData["Edit"] = Url.Action("Edit") + "/"; Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<form id="assign"><label>group <select name="group">
<% foreach (var g in bravator.Models.SecurityGroup.GetList(false)) { %><option value="<%= g.nSecurityGroupUID %>"><%: L.__(g.cGroupName) %></option><% } %>
</select></label> <button type="button" onclick="send('AssignMember')"><%: L.__("ADD") %></button> <button type="button" onclick="send('RemoveMember')"><%: L.__("REMOVE") %></button></form>
<p id="message"></p>
<script>
function send(action) {
  var body = new URLSearchParams({ user: '<%= Model.nUserUID %>', group: document.getElementById('assign').group.value, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
  fetch('<%= Url.Content("~/SecurityGroup/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); })
    .then(function (res) { document.getElementById('message').textContent = res.success ? 'OK' : JSON.stringify(res); if (res.success) location.reload(); });
}
</script>
</asp:Content>
