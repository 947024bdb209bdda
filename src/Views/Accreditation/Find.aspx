<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form action="<%= Url.Action("Edit") %>" onsubmit="this.action += '/' + this.id.value; this.id.disabled = true"><label>nAccreditationUID <input name="id" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<p><a href="<%= Url.Action("Create") %>"><%: L.__("ADD") %></a></p>
</asp:Content>
