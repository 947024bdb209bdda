<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Asset>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("Edit", new { id = Model.nAssetUID }) %>"><%: Model.cBarcode %></a> <%: Model.cDescription %></p>
<form id="f"><%= Html.AntiForgeryToken() %>
<% using (var db = new bravator.Models.CymeToDataContext()) foreach (var cs in db.CallSheets.Where(c => c.nAssetUID == Model.nAssetUID && c.lDeleted == 0).ToList()) { %>
<label><input type="checkbox" name="id" value="<%= cs.nCallSheetUID %>" /> <%: cs.cCallSheetNumber %> <%: cs.cCallSheetStatus %> <%: cs.tMaintDate %></label><br />
<% } %>
<p><button type="submit">CombineWorkOrders</button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>postForm(document.getElementById('f'), '<%= Url.Action("CombineWorkOrders", new { id = "" }) %>', [], function (res) { location.href = '<%= Url.Action("Edit", "CallSheet", new { id = "" }) %>/' + res.message; });</script>
</asp:Content>
