<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.vw_CallSheet>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<table><tr><th>cCallSheetNumber</th><th>cBarcode</th><th>cDescription</th><th>cCallSheetStatus</th><th>nCost</th></tr>
<% foreach (var cs in Model) { %><tr><td><a href="<%= Url.Action("Edit", "CallSheet", new { id = cs.nCallSheetUID }) %>"><%: cs.cCallSheetNumber %></a></td>
<td><%: cs.cBarcode %></td><td><%: cs.cDescription %></td><td><%: cs.cCallSheetStatus %></td><td><%: cs.nCost %></td></tr><% } %></table>
<form id="f"><%= Html.AntiForgeryToken() %><label>cReturnedTo <input name="cReturnedTo" /></label> <button type="submit">Process</button></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("Process") %>');</script>
</asp:Content>
