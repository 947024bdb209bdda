<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><%
ViewData["Source"] = Url.Action("GetTypeProcedureGridData", "Type");
ViewData["Params"] = "id=" + Url.Encode((string)ViewData["nTypeUID"]) + "&showInactive=false";
ViewData["Edit"] = Url.Action("Edit", "TypeProcedureDefault") + "/";
Html.RenderPartial("~/Views/Grid/Records.ascx"); %></asp:Content>
