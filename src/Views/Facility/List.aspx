<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% ViewData["Source"] = Url.Content("~/Grid/LoadData"); ViewData["Params"] = "Context=FindFacilities&start=0&limit=100"; ViewData["Edit"] = Url.Content("~/Facility/Edit/"); Html.RenderPartial("~/Views/Grid/Records.ascx"); %>
</asp:Content>
