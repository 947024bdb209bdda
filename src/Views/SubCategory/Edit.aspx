<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% ViewData["DeleteAction"] = Url.Action("List", new { categoryID = ((bravator.Models.SubCategory)Model).nCategoryUID }); Html.RenderPartial("EditForm", Model); %>
<% ViewData["CheckForm"] = "edit"; ViewData["CheckUrl"] = Url.Action("IsDuplicate"); ViewData["CheckFields"] = "name=cDescription&nCategoryUID=nCategoryUID"; Html.RenderPartial("~/Views/Category/CheckName.ascx"); %></asp:Content>
