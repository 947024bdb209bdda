<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.TagMapModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% foreach (var map in Model.tagMaps) { %>
<h3><%: map.Key %> (<%= Model.IsComplete(map.Key) ? "complete" : "incomplete" %>)</h3>
<table><tr><th>Tag</th><th>Executed</th></tr>
<% if (map.Value != null) foreach (var tag in map.Value) { %><tr><td><%: tag.Key %></td><td><%= Model.IsPartialProcExecuted(tag.Key) || tag.Value.HasRun ? "yes" : "no" %></td></tr><% } %></table>
<% } %>
</asp:Content>
