<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LICENSES") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Action("ListData"); ViewData["Params"] = ""; Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
<p><%= Html.ActionLink(L.__("IMPORT_LICENSE"), "Import") %> <%= Html.ActionLink(L.__("REGISTER_LICENSE"), "Register") %> <%= Html.ActionLink(L.__("LOGGED_IN_USERS"), "LoggedInUsers") %></p>
</asp:Content>
