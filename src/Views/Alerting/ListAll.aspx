<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("Create") %>"><%: L.__("ADD") %></a> <a href="<%= Url.Action("GetEngineConfig") %>"><%: L.__("CONFIGURATION") %></a></p>
<table>
<% foreach (var a in bravator.Models.Alert.GetList()) { %>
  <tr><td><a href="<%= Url.Action("Edit", new { id = a.nAlertUID }) %>"><%: a.cAlertName %></a></td><td><%: a.cAlertType %></td><td><%: a.cReportName %></td><td><%: a.cAlertDescription %></td></tr>
<% } %>
</table>
</asp:Content>
