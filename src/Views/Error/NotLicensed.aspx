<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("NOT_LICENSED") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: L.__("NOT_LICENSED_MSG") %></p>
<p><%= Html.ActionLink(L.__("HOME"), "Index", "Home") %></p>
</asp:Content>
