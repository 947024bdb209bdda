<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ToolAssignmentModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<table><tr><th>cFullName</th><th>cAssignmentNumber</th><th>cAssignedLocation</th><th>tLoanDate</th><th>tExpectedReturnDate</th><th>tReturnDate</th><th>mNotes</th></tr>
<% foreach (var ta in Model.ToolAssignmentRecords ?? new System.Collections.Generic.List<bravator.Models.ToolAssignment>()) { %>
<tr><td><%: ta.cFullName %></td><td><%: ta.cAssignmentNumber %></td><td><%: ta.cAssignedLocation %></td><td><%: ta.tLoanDate %></td><td><%: ta.tExpectedReturnDate %></td><td><%: ta.tReturnDate %></td><td><%: ta.mNotes %></td></tr><% } %></table>
</asp:Content>
