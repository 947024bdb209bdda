<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<% ViewData["CheckForm"] = "edit"; ViewData["CheckUrl"] = Url.Action("IsDuplicate"); ViewData["CheckFields"] = "name=cDescription&type=cType"; Html.RenderPartial("CheckName"); %>
<p><a href="<%= Url.Action("List", "SubCategory", new { categoryID = ((bravator.Models.Category)Model).nCategoryUID }) %>"><%: L.__("SUB_CATEGORIES") %></a></p></asp:Content>
