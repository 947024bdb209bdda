<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><iframe src="<%= Url.Action("DynamicForm", "CallSheet") + Request.Url.Query %>" width="100%" height="800"></iframe></asp:Content>
