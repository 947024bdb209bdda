<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("ColumnSelect") %>">ColumnSelect</a></p>
<form id="work"><%= Html.AntiForgeryToken() %><input type="hidden" name="nUserUID" value="<%= Model.nTechnicianUID %>" />
<label>tStartDate <input type="date" name="tStartDate" value="<%= DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd") %>" /></label>
<label>tEndDate <input type="date" name="tEndDate" value="<%= DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") %>" /></label>
<button type="submit">RetrieveWorkGrid</button></form>
<div id="workGrid"></div>
<form id="cs"><input type="hidden" name="nUserUID" value="<%= Model.nTechnicianUID %>" /><button type="submit">RetrieveCallSheetGrid</button></form>
<div id="csGrid"></div>
<form id="report" action="<%= Url.Action("RenderReport") %>" target="_blank"><input type="hidden" name="nUserUID" value="<%= Model.nTechnicianUID %>" /><input type="hidden" name="utcOffsetInHours" /><input type="hidden" name="tStartDate" /><input type="hidden" name="tEndDate" />
<label>context <select name="context"><option>FillTechCallSheets</option><option>FillgrdLabor</option></select></label>
<label>reportName <select name="reportName"><% foreach (var r in bravator.Controllers.ReportController.GetComboReportList(true).Select(r => System.IO.Path.GetFileName(r.value)).Distinct()) { %><option><%: r %></option><% } %></select></label>
<label>reportType <select name="reportType"><option></option><option>Export</option></select></label>
<button type="submit">RenderReport</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var report = document.getElementById('report');
report.onsubmit = function () {
  var work = document.getElementById('work'); report.tStartDate.value = work.tStartDate.value; report.tEndDate.value = work.tEndDate.value;
  report.utcOffsetInHours.value = -new Date().getTimezoneOffset() / 60;
};
var edit = '<%= Url.Action("Edit", "CallSheet", new { id = "" }) %>/';
postForm(document.getElementById('work'), '<%= Url.Action("RetrieveWorkGrid") %>', [], function (res) { grid(res.records || [], document.getElementById('workGrid'), 'nCallSheetUID', edit); });
postForm(document.getElementById('cs'), '<%= Url.Action("RetrieveCallSheetGrid") %>', [], function (res) { grid(res.Data.records, document.getElementById('csGrid'), 'nCallSheetUID', edit); });
</script>
</asp:Content>
