<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/Grid/LoadData"); ViewData["Params"] = "Context=FindSystemDefaults&start=0&limit=100"; ViewData["Edit"] = Url.Content("~/SystemDefault/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<p><a id="add" href="<%= Url.Action("Create") %>"><%: L.__("ADD") %></a></p>
</asp:Content>
