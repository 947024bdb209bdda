<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BusinessStatus>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<p><label>tabIndex <select name="tabIndex"><option value="0">WIP</option><option value="1">Completed</option></select></label>
<label>filterJson <input name="filterJson" size="80" value='<%: "[{\"Conjunction\":\"AND\",\"Column\":\"nWorkingFacilityUID\",\"Operation\":\"=\",\"Quoted\":true,\"Value\":\"" + Model.nWorkingFacilityUID + "\"}]" %>' /></label>
<button type="submit">GenerateGridData</button></p></form>
<form id="print" action="<%= Url.Action("PrintReport") %>" target="_blank"><input type="hidden" name="band0" /><input type="hidden" name="band1" value="CallSheetTypes" /><input type="hidden" name="jsonFilter" />
<label>reportName <select name="reportName"><option>averages.rpt</option><option>turntimeswithbreakdown.rpt</option><option>ytyaverages.rpt</option></select></label>
<button type="submit"><%: L.__("PRINT") %></button></form>
<div id="grdCallSheet"></div><div id="grdAssets"></div>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>">document.getElementById('print').onsubmit = function () {
  var f = document.getElementById('f');
  this.band0.value = f.elements.namedItem('tabIndex').value == 1 ? 'FillgrdCompleted-Band0' : 'FillgrdWIP-Band0';
  this.jsonFilter.value = f.filterJson.value.trim().replace(/^\[|\]$/g, '');
};
</script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("GenerateGridData") %>', [], function (res) {
  for (var k in res) grid(res[k].records || [], document.getElementById(k));
});
document.getElementById('print').onsubmit = function () {
  var f = document.getElementById('f');
  this.band0.value = f.elements.namedItem('tabIndex').value == 1 ? 'FillgrdCompleted-Band0' : 'FillgrdWIP-Band0';
  this.jsonFilter.value = f.filterJson.value.trim().replace(/^\[|\]$/g, '');
};
</script>
</asp:Content>
