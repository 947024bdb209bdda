<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% Guid category; if (Guid.TryParse(Request["categoryID"], out category)) { var c = bravator.Models.Category.Retrieve(category); %>
<h3><a href="<%= Url.Action("Edit", "Category", new { id = category }) %>"><%: c == null ? "" : c.cDescription %></a> <%: L.__("SUB_CATEGORIES") %></h3>
<form id="add"><input type="hidden" name="CategoryID" value="<%= category %>" />
<label><%: L.__("NAME") %> <input name="Name" /></label> <button type="submit"><%: L.__("ADD") %></button></form>
<p id="message"></p>
<% } %>
<% ViewData["Source"] = Url.Content("~/SubCategory/ListData"); ViewData["Params"] = ""; ViewData["Edit"] = Url.Content("~/SubCategory/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<% if (category != Guid.Empty) { %>
<script>postForm(document.getElementById('add'), '<%= Url.Action("Add") %>', [], function () { location.reload(); });</script>
<% ViewData["CheckForm"] = "add"; ViewData["CheckUrl"] = Url.Action("IsDuplicate"); ViewData["CheckFields"] = "name=Name&nCategoryUID=CategoryID"; Html.RenderPartial("~/Views/Category/CheckName.ascx"); %>
<% } %>
</asp:Content>
