<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("New") %>">New</a></p>
<form id="f"><%= Html.AntiForgeryToken() %>
<label>month <input name="month" value="<%= DateTime.Today.Month %>" size="2" /></label>
<label>year <input name="year" value="<%= DateTime.Today.Year %>" size="4" /></label>
<input type="hidden" name="timezoneOffsetMin" value="0" />
<label>facilityFilter <select name="facilityFilter"><option value="0">All</option><option value="1">Current</option><option value="2">Mine</option></select></label>
<button type="submit">GetTasks</button></form>
<div id="tasks"></div>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("GetTasks") %>', [], function (res) {
  grid(res.records || [], document.getElementById('tasks'), 'UID', '<%= Url.Action("Edit", new { id = "" }) %>/');
});</script>
</asp:Content>
