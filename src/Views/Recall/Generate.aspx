<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<p><label>startDate <input type="date" name="startDate" value="<%= DateTime.Today.ToString("yyyy-MM-01") %>" /></label>
<label>endDate <input type="date" name="endDate" value="<%= DateTime.Today.AddMonths(1).ToString("yyyy-MM-01") %>" /></label></p>
<p><label>allOwners <select name="allOwners"><option>true</option><option>false</option></select></label>
<label>owner <input name="owner" size="40" /></label>
<label>includeChildren <select name="includeChildren"><option>false</option><option>true</option></select></label>
<label>department <input name="department" size="40" /></label> <label>location <input name="location" /></label></p>
<p><label>excludeIndex <input name="excludeIndex" value="0" size="2" /></label> <label>sortIndex <input name="sortIndex" value="0" size="2" /></label>
<input type="hidden" name="excludeMsg" value="" /> <label>flat <select name="flat"><option>false</option><option>true</option></select></label></p>
<p><button type="submit">Filter</button> <button type="button" onclick="window.open('<%= Url.Action("Print") %>?' + new URLSearchParams(new FormData(this.form)))">Print</button></p></form>
<div id="grid"></div>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("Filter") %>', [], function (res) { grid(res.grid.records || [], document.getElementById('grid')); });</script>
</asp:Content>
