<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.vw_Asset>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("Bulk") %>">Bulk</a></p>
<table><tr><th>cBarcode</th><th>cID</th><th>cDescription</th></tr>
<% foreach (var a in Model) { %><tr><td><a href="<%= Url.Action("Edit", "Asset", new { id = a.nAssetUID }) %>"><%: a.cBarcode %></a></td><td><%: a.cID %></td><td><%: a.cDescription %></td></tr><% } %></table>
<form id="fields"><%= Html.AntiForgeryToken() %><p>Work order fields for all:</p>
<% for (var i = 0; i < 4; i++) { %><p><input name="keys" placeholder="field, e.g. cServiceReason" /> <input name="vals" /></p><% } %>
<button type="submit">SubmitCheckedFields</button></form>
<% var group = Guid.NewGuid(); %><form id="process"><input type="hidden" name="nGroupUID" value="<%= group %>" /><button type="submit">Process</button></form>
<p id="print" hidden><a href="<%= Url.Action("Print", new { nGroupUID = group }) %>" target="_blank"><%: L.__("PRINT") %></a></p>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('fields'), '<%= Url.Action("SubmitCheckedFields") %>', [], function () { document.getElementById('message').textContent = 'OK'; });
postForm(document.getElementById('process'), '<%= Url.Action("Process") %>', [], function () { document.getElementById('print').hidden = false; });
</script>
</asp:Content>
