<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ImportSetup>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var isNew = GuidHelper.GuidHandler.IsNewRecord(Model.nImportSetupUID);
   ViewData["EditAction"] = Url.Action("EditImportSetup", new { id = "" }); %>
<p><label>nImportDefinitionUID <select onchange="document.querySelector('#edit [name=nImportDefinitionUID]').value = this.value"><option></option>
<% foreach (var d in bravator.Models.ImportDefinition.GetList()) { %><option value="<%= d.nImportDefinitionUID %>"<%= d.nImportDefinitionUID == Model.nImportDefinitionUID ? " selected" : "" %>><%: d.cDescription %></option><% } %>
</select></label> <a href="<%= Url.Action("Create", "ImportDefinition", new { area = "" }) %>"><%: L.__("IMPORT_DEFINITIONS") %></a></p>
<ul><% foreach (var s in bravator.Models.ImportSetup.GetList()) { %><li><a href="<%= Url.Action("Edit", "ImportSetup", new { area = "", id = s.nImportSetupUID }) %>"><%: s.cDescription %></a></li><% } %>
<li><a href="<%= Url.Action("Create", "ImportSetup", new { area = "" }) %>"><%: L.__("ADD") %></a></li></ul>
<% Html.RenderPartial("~/Views/Shared/EditForm.ascx", Model); %>
<% if (!isNew) { %><form id="delete"><button type="submit"><%: L.__("DELETE") %></button></form>
<script>postForm(document.getElementById('delete'), '<%= Url.Action("Delete", "ImportSetup", new { area = "", id = Model.nImportSetupUID }) %>', [], function () { location.href = '<%= Url.Action("Index", "Home", new { area = "" }) %>'; });</script><% } %>
</asp:Content>
