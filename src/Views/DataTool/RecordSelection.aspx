<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form class="act" data-action="UpdateSelectContext"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <button>UpdateSelectContext</button></form>
<form class="act" data-action="SelectWinner"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <label>uid <input name="uid" /></label> <button>SelectWinner</button></form>
<form class="act" data-action="RenderRecordSelectionGridPlugin" id="grid"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <button>Show</button></form>
<div id="plugin"></div>
<form class="act" data-action="ProcessDuplicates"><button>ProcessDuplicates</button></form>
<form class="act" data-action="ExportRecordSelectionData"><button>Export</button></form>
<% Html.RenderPartial("Actions"); %>
<script>
// The group chosen on the data tool's screen fills the forms; a record of the group is chosen as the winner.
var query = new URLSearchParams(location.search);
document.querySelectorAll('form.act [name=tableName], form.act [name=md5]').forEach(function (i) { i.value = query.get(i.name) || ''; });
function dupesListener(table, records) {
  records.forEach(function (rec, i) {
    var cell = table.rows[i + 1].cells[Object.keys(rec).indexOf('UIDs')];
    cell.textContent = '';
    String(rec.UIDs).split(',').forEach(function (uid) {
      var a = cell.appendChild(document.createElement('a')); a.href = '#'; a.textContent = uid; cell.appendChild(document.createTextNode(' '));
      a.onclick = function (ev) { ev.preventDefault(); document.querySelector('form[data-action=SelectWinner] [name=uid]').value = uid; };
    });
  });
}
document.querySelector('form[data-action=SelectWinner]').done = function () { document.querySelector('#grid button').click(); };
document.querySelector('form[data-action=ExportRecordSelectionData]').done = function (t) { location.href = JSON.parse(t).message; };
document.getElementById('grid').done = function (html) {
  var div = document.getElementById('plugin'); div.innerHTML = html;
  div.querySelectorAll('script').forEach(function (s) { var n = document.createElement('script'); n.textContent = s.textContent; s.replaceWith(n); });
};
if (query.get('md5')) document.querySelector('#grid button').click();
</script>
</asp:Content>
