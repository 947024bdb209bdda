<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BusinessStatus>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<p><label>tabIndex <select name="tabIndex"><option value="0">WIP</option><option value="1">Completed</option></select></label>
<label>filterJson <input name="filterJson" size="80" value='<%: "[{\"Conjunction\":\"AND\",\"Column\":\"nWorkingFacilityUID\",\"Operation\":\"=\",\"Quoted\":true,\"Value\":\"" + Model.nWorkingFacilityUID + "\"}]" %>' /></label>
<button type="submit">GenerateGridData</button></p></form>
<div id="grdCallSheet"></div><div id="grdAssets"></div>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("GenerateGridData") %>', [], function (res) {
  for (var k in res) grid(res[k].records || [], document.getElementById(k));
});</script>
</asp:Content>
