<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", new bravator.Models.Category()); %>
<% ViewData["CheckForm"] = "edit"; ViewData["CheckUrl"] = Url.Action("IsDuplicate"); ViewData["CheckFields"] = "name=cDescription&type=cType"; Html.RenderPartial("CheckName"); %></asp:Content>
