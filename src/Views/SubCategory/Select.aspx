<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/SubCategory/ListData"); ViewData["Params"] = ""; ViewData["Edit"] = Url.Content("~/SubCategory/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
