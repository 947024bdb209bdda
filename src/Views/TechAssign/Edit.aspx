<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><%= Html.AntiForgeryToken() %>
<form id="techs"><button type="submit">LoadTechGrid</button></form><div id="techGrid"></div>
<form id="assigned"><label>nUserUID <input name="nUserUID" value="<%= Model.nAssignedTechUID %>" size="40" /></label> <button type="submit">LoadAssignedTechGrid</button></form>
<div id="assignedGrid"></div>
<form id="assign"><label>nCallSheetUID <input name="nCallSheetUID" size="40" /></label> <label>nUseruID <input name="nUseruID" value="<%= Model.nAssignedTechUID %>" size="40" /></label>
<button type="submit">AssignWorkOrder</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('techs'), '<%= Url.Action("LoadTechGrid") %>', [], function (res) { grid(res.records || [], document.getElementById('techGrid')); });
postForm(document.getElementById('assigned'), '<%= Url.Action("LoadAssignedTechGrid") %>', [], function (res) {
  grid(res.records || [], document.getElementById('assignedGrid'), 'nCallSheetUID', '<%= Url.Action("Edit", "CallSheet", new { id = "" }) %>/'); });
postForm(document.getElementById('assign'), '<%= Url.Action("AssignWorkOrder") %>');
</script>
</asp:Content>
