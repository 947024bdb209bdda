<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Point>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: bravator.Helpers.PointHelper.GetPointDescription(Model.nPointUID) %></p>
<form id="ctx"><%= Html.AntiForgeryToken() %><input type="hidden" name="nPointUID" value="<%= Model.nPointUID %>" /><input type="hidden" name="cContext" value="GetPointReadings" />
<input type="hidden" name="orderBy" /><button type="submit">PointReadingsViewerContext</button></form>
<div id="readings"></div>
<% if ((bool)ViewBag.allowEditing && !(bool)ViewBag.pointLocked) { %>
<form id="del"><label>nPointReadingUID <input name="nPointReadingUID" size="40" /></label> <button type="submit">DeletePointReading</button></form>
<% } %>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('ctx'), '<%= Url.Action("PointReadingsViewerContext") %>', [], function (res) { grid((res.Store && res.Store.Data ? res.Store.Data.records : res.records) || [], document.getElementById('readings')); });
if (document.getElementById('del')) postForm(document.getElementById('del'), '<%= Url.Action("DeletePointReading") %>');
</script>
</asp:Content>
