<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: ViewData["Title"] %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><h1><%: ViewData["Title"] %></h1><iframe src="<%= Url.Action("Find", (string)ViewData["Type"]) %>" width="100%" height="800"></iframe></asp:Content>
