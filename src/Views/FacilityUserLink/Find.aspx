<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form><label>nUserUID <input name="id" value="<%: Request["id"] %>" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<p><a href="<%= Url.Action("Create") %>"><%: L.__("ADD") %></a></p>
<% if (Request["id"] != null) { ViewData["Source"] = Url.Action("RetrieveUserFacilities"); ViewData["Edit"] = Url.Action("Edit") + "/"; Html.RenderPartial("~/Views/Grid/Records.ascx"); } %>
</asp:Content>
