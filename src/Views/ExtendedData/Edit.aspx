<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<% var types = new[] { "Asset", "CallSheet", "Facility", "Part", "Types", "ProblemReport", "Procedure", "ToolAssignment" }; var ti = Array.IndexOf(types, Request["Type"]); if (ti < 0) ti = 0; %>
<form><label>Type <select name="Type" onchange="this.form.submit()"><% foreach (var t in types) { %><option<%= t == types[ti] ? " selected" : "" %>><%= t %></option><% } %></select></label></form>
<% ViewData["Source"] = Url.Action("GetDefinedFields"); ViewData["Params"] = "IncludeHidden=true" + (Request.QueryString["Type"] == null ? "&Type=" + types[ti] : ""); ViewData["Edit"] = "#"; Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<p id="available"></p>
<form class="act" data-action="UpdateFieldDefinition"><input type="hidden" name="typeIndex" value="<%= ti %>" />
  <label>ID <input name="ID" value="00000000-0000-0000-0000-000000000000" /></label> <label>FieldName <input name="FieldName" /></label> <label>DisplayName <input name="DisplayName" /></label>
  <label>Visible <select name="Visible"><option>true</option><option>false</option></select></label>
  <label>DataType <select name="DataType"><% var dt = new[] { "NONE", "Numeric", "Text", "Combo", "Date", "Time", "Currency", "Memo", "Boolean" }; for (var i = 1; i < dt.Length; i++) { %><option value="<%= i %>"><%= dt[i] %></option><% } %></select></label>
  <label>Mode <input name="Mode" /></label> <button><%: L.__("SAVE") %></button></form>
<form class="act" data-action="ChangeFieldOrder"><input type="hidden" name="typeIndex" value="<%= ti %>" /><label>ID <input name="ID" /></label> <label>Order <input name="Order" /></label> <button>ChangeFieldOrder</button></form>
<form class="act" data-action="DeleteConfiguredField"><label>ID <input name="ID" /></label> <button><%: L.__("DELETE") %></button></form>
<% ViewData["Base"] = Url.Content("~/ExtendedData/"); Html.RenderPartial("~/Views/DataTool/Actions.ascx"); %>
<script>
// A field chosen in the list is the one the forms change; a change shows in the list.
window.onhashchange = function () { document.querySelectorAll('form.act [name=ID]').forEach(function (i) { i.value = location.hash.slice(1); }); };
document.querySelectorAll('form.act').forEach(function (f) { f.done = function (t) { if (/"success":true/.test(t)) location.reload(); }; });
fetch('<%= Url.Action("GetAvailableFields", new { typeIndex = ti }) %>', { method: 'POST', credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (l) { document.getElementById('available').textContent = l.join(', '); });
</script>
</asp:Content>
