<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheetResult>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: Model.cDescription %> | <%: Model.cStatus %> | <%: Model.cCallSheetResultType %> | <%: Model.cDataOrigin %> | <%: Model.tStartTime %> - <%: Model.tEndTime %></p>
<p><%: Model.mNotes %></p>
<form id="ctx"><%= Html.AntiForgeryToken() %><input type="hidden" name="Tokens" value="<%= Model.nCallSheetResultUID %>" />
<input type="hidden" name="Context" value="GetMETCAL_Results_FullData" /><input type="hidden" name="start" value="0" /><input type="hidden" name="limit" value="1000" /></form>
<div id="points"></div>
<% if ((bool)ViewBag.allowEditing) { %>
<form id="upd"><input type="hidden" name="nCallSheetResultUID" value="<%= Model.nCallSheetResultUID %>" /><label>field <input name="field" /></label> <label>newVal <input name="newVal" /></label> <button type="submit">InstantUpdate</button></form>
<form id="del"><label>nPointUID <input name="nPointUID" size="40" /></label> <button type="submit">DeletePoint</button></form>
<% } %>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var c = document.getElementById('ctx');
postForm(c, '<%= Url.Content("~/Grid/LoadData") %>', [], function (res) { grid(res.records || [], document.getElementById('points'), 'UID',
  '<%= Url.Action("PointReadingsViewer", "Point", new { allowEditing = ViewBag.allowEditing, pointLocked = !(bool)ViewBag.workOrderUnlocked, nCallSheetUID = Model.nCallSheetUID }) %>&nPointUID='); });
c.requestSubmit();
if (document.getElementById('upd')) { postForm(document.getElementById('upd'), '<%= Url.Action("InstantUpdate") %>'); postForm(document.getElementById('del'), '<%= Url.Action("DeletePoint") %>', [], function () { c.requestSubmit(); }); }
</script>
</asp:Content>
