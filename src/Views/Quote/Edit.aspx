<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Estimate>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); var id = Model.nEstimateUID; %>
<% if (id != Guid.Empty) using (var db = new bravator.Models.CymeToDataContext()) { %>
<div id="lines"></div>
<form id="totals"><button type="submit">CalculateValues</button> <span id="total"></span></form>
<form method="get" action="<%= Url.Action("EditQuoteDefault", "EstimateItem") %>"><input type="hidden" name="nEstimateUID" value="<%= id %>" /><input type="hidden" name="nFacilityUID" value="<%= Model.nFacilityUID %>" />
<select name="nTypeUID"><% foreach (var t in db.Types.Where(t => t.lDeleted == 0 && t.lActive != 0).OrderBy(t => t.cModelNumber).ToList()) { %><option value="<%= t.nTypeUID %>"><%: t.cModelNumber %> <%: t.cDescription %></option><% } %></select>
<button type="submit">EditQuoteDefault</button></form>
<form method="get" action="<%= Url.Action("EditQuotePart", "EstimateItem") %>"><input type="hidden" name="nEstimateUID" value="<%= id %>" />
<select name="nPartUID"><% foreach (var pa in db.Parts.Where(pa => pa.lDeleted == 0 && pa.lActive != 0).OrderBy(pa => pa.cPartNumber).ToList()) { %><option value="<%= pa.nPartUID %>"><%: pa.cPartNumber %> <%: pa.cDescription %></option><% } %></select>
<button type="submit">EditQuotePart</button></form>
<script>
function post(url, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch(url, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
post('<%= Url.Action("RefreshEstimateItemGrid") %>', { nEstimateUID: '<%= id %>' }).then(function (res) {
  grid(res.records, document.getElementById('lines'), 'UID', '<%= Url.Action("Edit", "EstimateItem", new { id = "" }) %>/');
});
var edit = document.getElementById('edit');
document.getElementById('totals').onsubmit = function (ev) {
  ev.preventDefault();
  post('<%= Url.Action("CalculateValues") %>', { nEstimateUID: '<%= id %>', nDiscount: edit.nCustomerDiscount.value || 0 }).then(function (res) {
    document.getElementById('total').textContent = res.nTotal + ' / ' + res.nAfterDiscount; edit.nTotal.value = res.nAfterDiscount;
  });
};
</script>
<% } %>
</asp:Content>
