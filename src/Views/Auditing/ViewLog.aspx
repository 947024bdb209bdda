<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AuditModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: Model.Table %> <%: Model.RowKey %></h1>
<p><a href="<%= Url.Action("DoPrint", new { table = Model.Table, rowkey = Model.RowKey, timeZoneId = TimeZoneInfo.Local.Id }) %>"><%: L.__("PRINT") %></a></p>
<form id="reason"><input type="hidden" name="tableName" value="<%: Model.Table %>" /><label><%: L.__("UPDATE_REASON") %> <input name="reason" /></label> <button type="submit"><%: L.__("SAVE") %></button></form>
<p id="message"></p>
<% ViewData["Source"] = Url.Content("~/Grid/LoadData"); ViewData["Params"] = "Context=AuditHistory-Band0&start=0&limit=100&Tokens=" + Url.Encode(Model.Table + "|" + Model.RowKey); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<script>postForm(document.getElementById('reason'), '<%= Url.Action("DoUpdateReason") %>', [], function () { document.getElementById('message').textContent = '<%: L.__("SAVED") %>'; });</script>
</asp:Content>
