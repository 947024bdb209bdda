<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("UNSUPPORTED") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: L.__("UNSUPPORTED_MSG") %></p>
<p><%= Html.ActionLink(L.__("HOME"), "Index", "Home") %></p>
</asp:Content>
