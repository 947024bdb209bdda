<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form class="act" data-action="UpdateSelectContext"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <button>UpdateSelectContext</button></form>
<form class="act" data-action="SelectWinner"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <label>uid <input name="uid" /></label> <button>SelectWinner</button></form>
<form class="act" data-action="RenderRecordSelectionGridPlugin" id="grid"><label>tableName <input name="tableName" /></label> <label>md5 <input name="md5" /></label> <button>Show</button></form>
<div id="plugin"></div>
<form class="act" data-action="ExportRecordSelectionData"><button>Export</button></form>
<% Html.RenderPartial("Actions"); %>
<script>
document.getElementById('grid').done = function (html) {
  var div = document.getElementById('plugin'); div.innerHTML = html;
  div.querySelectorAll('script').forEach(function (s) { var n = document.createElement('script'); n.textContent = s.textContent; s.replaceWith(n); });
};
</script>
</asp:Content>
