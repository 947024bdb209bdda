<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/QuickNote/ListData"); ViewData["Params"] = "field=ALL"; ViewData["Edit"] = Url.Content("~/QuickNote/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
