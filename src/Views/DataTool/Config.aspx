<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<pre id="config"></pre>
<form class="act" data-action="GetTableFields" id="fields"><label>tableName <input name="tableName" /></label> <button>GetTableFields</button></form>
<ul id="available"></ul>
<form class="act" data-action="AddConfigurationField"><label>nAvailableTableColumnUID <input name="nAvailableTableColumnUID" /></label> <button>Add</button></form>
<form class="act" data-action="RemoveConfigurationField"><label>nConfigTableColumnUID <input name="nConfigTableColumnUID" /></label> <button>Remove</button></form>
<% Html.RenderPartial("Actions"); %>
<script>
fetch('<%= Url.Action("GetConfigData") %>', { credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) { try { document.getElementById('config').textContent = JSON.stringify(JSON.parse(t), null, 1); } catch (e) {} });
document.getElementById('fields').done = function (t) {
  var ul = document.getElementById('available'); ul.innerHTML = '';
  JSON.parse(t).fields.forEach(function (f) { ul.appendChild(document.createElement('li')).textContent = f.name + ' ' + f.uid; });
};
</script>
</asp:Content>
