<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<dynamic>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var config = (List<bravator.Models.spl_GetFieldSecurityConfigResult>)Model.Config; %>
<%= Html.AntiForgeryToken() %>
<h1><%= Model.Screen %> / <%= Model.Control %></h1>
<form id="edit">
  <input type="hidden" name="screen" value="<%= Model.Screen %>" /><input type="hidden" name="control" value="<%= Model.Control %>" />
  <input type="hidden" name="enabledGroups" /><input type="hidden" name="visibleGroups" />
  <table><tr><th></th><th>Enabled</th><th>Visible</th></tr>
<% foreach (bravator.Models.SecurityGroup g in Model.Groups) { var c = config.FirstOrDefault(x => x.nSecurityGroupUID == g.nSecurityGroupUID); %>
    <tr><td><%: L.__(g.cGroupName) %></td>
      <td><input type="checkbox" class="Enabled" value="<%= g.nSecurityGroupUID %>"<%= c != null && c.lEnabled == true ? " checked" : "" %> /></td>
      <td><input type="checkbox" class="Visible" value="<%= g.nSecurityGroupUID %>"<%= c != null && c.lVisible == true ? " checked" : "" %> /></td></tr>
<% } %>
  </table>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var form = document.getElementById('edit');
form.addEventListener('submit', function () {
  ['Enabled', 'Visible'].forEach(function (k) {
    var ids = Array.from(form.querySelectorAll('input.' + k + ':checked')).map(function (i) { return i.value; });
    form[k.toLowerCase() + 'Groups'].value = ids.length ? ids.join(',') : '-1';
  });
}, true);
postForm(form, '<%= Url.Action("SaveControlSecurity") %>', [], function () { document.getElementById('message').textContent = '<%: L.__("SAVED") %>'; });
</script>
</asp:Content>
