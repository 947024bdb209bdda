<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/Grid/LoadData"); ViewData["Params"] = "start=0&limit=100&Context=" + Url.Encode((string)ViewData["Context"]);
   ViewData["Edit"] = Url.Action("Edit", (string)ViewData["Controller"]) + "/"; Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
