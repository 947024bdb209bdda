<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% ViewData["Source"] = Url.Content("~/Report/GetCustomerReportList"); Html.RenderPartial("Browser"); %></asp:Content>
