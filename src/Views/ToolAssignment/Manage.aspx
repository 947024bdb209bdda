<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ToolAssignmentModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<table><tr><th>Asset</th><th>cFullName</th><th>cAssignmentNumber</th><th>cAssignedLocation</th><th>tLoanDate</th><th>tExpectedReturnDate</th><th>tReturnDate</th><th>mNotes</th></tr>
<% var i = 0; foreach (var ta in Model.ToolAssignmentRecords ?? new System.Collections.Generic.List<bravator.Models.ToolAssignment>()) { var a = bravator.Models.Asset.Retrieve(ta.nAssetUID); %>
<tr data-i="<%= i++ %>"><td><%: a == null ? "" : a.cBarcode %></td><td><%: ta.cFullName %></td>
<% foreach (var n in new[] { "cAssignmentNumber", "cAssignedLocation", "tLoanDate", "tExpectedReturnDate", "tReturnDate", "mNotes" }) { var v = ta.GetType().GetProperty(n).GetValue(ta, null); %>
<td><input data-name="<%= n %>" value="<%: v is DateTime ? ((DateTime)v).ToString("s") : Convert.ToString(v) %>" /></td><% } %></tr><% } %></table>
<input type="hidden" name="modelsJson" />
<label><input type="checkbox" name="updateAssets" value="true"<%= Model.IsReceiving ? " checked" : "" %> /> updateAssets</label><input type="hidden" name="updateAssets" value="false" />
<p><button type="submit"><%: L.__("SAVE") %></button>
<a target="_blank" href="<%= Url.Action("Print") %>?<%= string.Join("&", (Model.ToolAssignmentRecords ?? new System.Collections.Generic.List<bravator.Models.ToolAssignment>()).Where(t => t.nToolAssignmentUID != Guid.Empty).Select(t => "toolAssignmentUIDs=" + t.nToolAssignmentUID)) %>"><%: L.__("PRINT") %></a></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var records = <%= Newtonsoft.Json.JsonConvert.SerializeObject(Model.ToolAssignmentRecords) %> || [], f = document.getElementById('f');
f.onchange = function () {
  f.querySelectorAll('[data-i] [data-name]').forEach(function (el) { records[el.closest('tr').getAttribute('data-i')][el.getAttribute('data-name')] = el.value || null; });
  f.modelsJson.value = JSON.stringify(records);
};
f.onchange();
postForm(f, '<%= Url.Action("Edit") %>');
</script>
</asp:Content>
