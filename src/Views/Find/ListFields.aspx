<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><h1><%: ViewBag.cContext %></h1><% ViewData["Source"] = Url.Action("GetFields"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %></asp:Content>
