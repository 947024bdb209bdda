<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><iframe src="<%= Url.Action("Edit", (string)ViewData["Type"], new { id = ViewData["UID"] }) %>" width="100%" height="800"></iframe></asp:Content>
