<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form class="act" data-action="Refresh"><label>tab <select name="tab"><option>deletedtab</option><option>duplicatestab</option><option>logtab</option></select></label>
  <label>tDelEndDate <input name="tDelEndDate" value="<%= DateTime.Today.ToString("yyyy-MM-dd") %>" /></label> <label>tLogStartDate <input name="tLogStartDate" value="<%= DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") %>" /></label> <button>Refresh</button></form>
<form class="act" data-action="ProcessDeleted"><button>ProcessDeleted</button></form>
<form class="act" data-action="ProcessDuplicates"><button>ProcessDuplicates</button></form>
<form class="act" data-action="UpdateContext"><label>tableName <input name="tableName" /></label> <button>UpdateContext</button></form>
<form class="act" data-action="ProcessReduce"><label>table <input name="table" /></label> <label>startDate <input name="startDate" /></label> <label>endDate <input name="endDate" /></label> <button>ProcessReduce</button></form>
<form class="act" data-action="ReduceGridFilter"><label>tStartDate <input name="tStartDate" /></label> <label>tEndDate <input name="tEndDate" /></label> <button>ReduceGridFilter</button></form>
<form action="<%= Url.Action("ViewLogFile") %>"><label>id <input name="id" /></label> <button>ViewLogFile</button></form>
<p><a href="<%= Url.Action("RecordSelection") %>">RecordSelection</a> <a href="<%= Url.Action("Config") %>">Config</a></p>
<% Html.RenderPartial("Actions"); %>
<div id="plugin"><% ViewData["NestedGridContext"] = "DupsWIP-Band1"; ViewData["PluginName"] = "nestedDupsWip"; ViewData["NestedGridListener"] = "dupesListener"; Html.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx"); %></div>
<script>
// The duplicates found by a refresh are shown again (RenderGridPlugin); a group opens its record selection.
document.querySelector('form[data-action=Refresh]').done = function () {
  act('RenderGridPlugin', {}).then(function (html) {
    var div = document.getElementById('plugin'); div.innerHTML = html;
    div.querySelectorAll('script').forEach(function (s) { var n = document.createElement('script'); n.textContent = s.textContent; s.replaceWith(n); });
  });
};
function dupesListener(table, records) {
  records.forEach(function (rec, i) {
    var cell = table.rows[i + 1].cells[Object.keys(rec).indexOf('UID')], a = document.createElement('a');
    a.href = '<%= Url.Action("RecordSelection") %>?' + new URLSearchParams({ tableName: rec.TableName, md5: rec.UID });
    a.textContent = cell.textContent; cell.textContent = ''; cell.appendChild(a);
  });
}
</script>
</asp:Content>
