<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<bravator.Models.Asset>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<ul><% foreach (var a in Model.Where(a => a != null)) { %><li><%: a.cBarcode %> <%: a.cDescription %><input type="hidden" form="edit" name="assets" value="<%= a.nAssetUID %>" /></li><% } %></ul>
<p><label><%: L.__("CONTACTS") %> <select onchange="document.querySelector('#edit [name=nContactUID]').value = this.value"><option></option>
<% using (var db = new bravator.Models.CymeToDataContext()) foreach (var c in db.Contacts.Where(c => c.lDeleted == 0 && c.lActive != 0).ToList()) { %><option value="<%= c.nContactUID %>"><%: c.cFirstName %> <%: c.cLastName %></option><% } %></select></label></p>
<% Html.RenderPartial("EditForm", new bravator.Models.ToolAssignment { tLoanDate = DateTime.Now }); %>
<script>postForm(document.getElementById('edit'), location.href, [], function (res) {
  location.href = '<%= Url.Action("EditMode") %>?' + JSON.parse(res.message).map(function (r) { return 'id=' + r.nToolAssignmentUID; }).join('&');
});</script>
</asp:Content>
