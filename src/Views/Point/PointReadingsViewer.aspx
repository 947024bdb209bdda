<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Point>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: bravator.Helpers.PointHelper.GetPointDescription(Model.nPointUID) %></p>
<form id="ctx"><%= Html.AntiForgeryToken() %><input type="hidden" name="Tokens" value="<%= Model.nPointUID %>" /><input type="hidden" name="Context" value="GetPointReadings" />
<input type="hidden" name="start" value="0" /><input type="hidden" name="limit" value="1000" /></form>
<div id="readings"></div>
<% if ((bool)ViewBag.allowEditing && !(bool)ViewBag.pointLocked) { %>
<form id="del"><label>nPointReadingUID <input name="nPointReadingUID" size="40" /></label> <button type="submit">DeletePointReading</button></form>
<% } %>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var c = document.getElementById('ctx');
postForm(c, '<%= Url.Content("~/Grid/LoadData") %>', [], function (res) { grid(res.records || [], document.getElementById('readings')); });
c.requestSubmit();
if (document.getElementById('del')) postForm(document.getElementById('del'), '<%= Url.Action("DeletePointReading") %>', [], function () { c.requestSubmit(); });
</script>
</asp:Content>
