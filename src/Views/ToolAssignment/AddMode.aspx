<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.Asset>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<ul><% foreach (var a in Model.Where(a => a != null)) { %><li><%: a.cBarcode %> <%: a.cDescription %><input type="hidden" form="edit" name="assets" value="<%= a.nAssetUID %>" /></li><% } %></ul>
<% Html.RenderPartial("EditForm", new bravator.Models.ToolAssignment { tLoanDate = DateTime.Now }); %>
<script>postForm(document.getElementById('edit'), location.href, [], function (res) {
  location.href = '<%= Url.Action("EditMode") %>?' + JSON.parse(res.message).map(function (r) { return 'id=' + r.nToolAssignmentUID; }).join('&');
});</script>
</asp:Content>
