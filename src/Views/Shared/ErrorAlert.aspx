<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><p><%: Request["message"] ?? L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") %></p></asp:Content>
