<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AlertEvent>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form id="edit">
  <input type="hidden" name="nAlertUID" value="<%= Model.nAlertUID %>" />
  <p><label>nIntervalType <input name="nIntervalType" value="<%: Model.nIntervalType %>" /></label></p>
  <p><label>nIntervalTarget <input name="nIntervalTarget" value="<%: Model.nIntervalTarget %>" /></label></p>
  <p><label>tDeliveryTime <input name="tDeliveryTime" value="<%: Model.tDeliveryTime.ToString("s") %>" /></label></p>
  <p><label>cDayOfWeek <input name="cDayOfWeek" value="<%: Model.cDayOfWeek %>" /></label></p>
  <p><label>nUTCAdjustment <input name="nUTCAdjustment" value="<%= Model.nUTCAdjustment %>" /></label></p>
  <p><button type="submit"><%: L.__("SAVE") %></button> <a href="<%= Url.Action("Edit", new { id = Model.nAlertUID }) %>"><%: L.__("BACK") %></a></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('edit'), location.href, [], function (res) { if (/\/0{8}-/.test(location.pathname)) location.href = '<%= Url.Action("EditSchedule", new { id = "" }) %>/' + res.message; });</script>
</asp:Content>
