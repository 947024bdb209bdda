<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/ServiceType/GetServiceTypeGridData"); ViewData["Params"] = "showInactive=false"; ViewData["Edit"] = Url.Content("~/ServiceType/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
