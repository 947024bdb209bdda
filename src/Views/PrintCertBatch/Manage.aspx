<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.vw_CallSheet>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="remove"><%= Html.AntiForgeryToken() %><input type="hidden" name="sessionID" value="<%= ViewBag.SessionID %>" />
<% foreach (var cs in Model) { %><label><input type="checkbox" name="callsheets" value="<%= cs.nCallSheetUID %>" /> <%: cs.cCallSheetNumber %> <%: cs.cBarcode %> <%: cs.cDescription %></label><br /><% } %>
<button type="submit">RemoveCallSheets</button></form>
<form id="print"><input type="hidden" name="sessionID" value="<%= ViewBag.SessionID %>" />
<label>nReportType <select name="nReportType"><option value="1">Cert</option><option value="2">2</option></select></label>
<label>nOutputType <select name="nOutputType"><option value="1">PDF</option><option value="2">Zip</option></select></label>
<label>printType <select name="printType"><option>Print</option><option>Export</option></select></label>
<button type="submit">PrintData</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('remove'), '<%= Url.Action("RemoveCallSheets") %>', [], function () { location.reload(); });
postForm(document.getElementById('print'), '<%= Url.Action("PrintData") %>');
</script>
</asp:Content>
