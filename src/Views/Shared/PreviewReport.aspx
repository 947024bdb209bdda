<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: ViewBag.ReportName %></h1>
<% var src = Url.Content("~/Crystal/RenderReport") + "?id=" + Url.Encode((string)ViewBag.ReportName) + "&reportType=" + Url.Encode(Request.QueryString["reportType"]); %>
<p><a href="<%= src %>"><%: L.__("PREVIEW") %></a></p>
<iframe src="<%= src %>" width="100%" height="600"></iframe>
</asp:Content>
