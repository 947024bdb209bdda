<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/Category/ListData"); ViewData["Params"] = ""; ViewData["Edit"] = Url.Content("~/Category/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
