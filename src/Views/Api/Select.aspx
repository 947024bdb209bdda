<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/Api/GetApiTokensGridData"); ViewData["Params"] = ""; ViewData["Edit"] = Url.Content("~/Api/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<p><a id="add" href="<%= Url.Action("Create") %>"><%: L.__("ADD") %></a></p>
</asp:Content>
