<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LOG_OFF") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: L.__("YOU_HAVE_BEEN_LOGGED_OFF") %></p>
<p><%= Html.ActionLink(L.__("LOG_ON"), "LogOn", "Authentication") %></p>
</asp:Content>
