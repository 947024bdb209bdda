<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.QuoteDefaultModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var item = Model.QuoteDefault; var isNew = item.nEstimateItemUID == Guid.Empty; %>
<p>Type: <%: Model.Type.cTyModelNumber %> <%: Model.Type.cTyDescription %></p>
<% Html.RenderPartial("EditForm", item); %>
<form id="cost"><%= Html.AntiForgeryToken() %>
<input type="hidden" name="nTypeUID" value="<%= item.nTypeUID %>" /><input type="hidden" name="nTypeProcedureDefaultUID" value="<%= item.nTypeProcedureDefaultUID ?? Guid.Empty %>" />
<input type="hidden" name="nFacilityUID" value="<%= Model.nFacilityUID %>" /><input type="hidden" name="nEstimateUID" value="<%= Model.nEstimateUID %>" />
<input type="hidden" name="nQuantity" value="<%= item.nQuantity %>" /><input type="hidden" name="ISOCert" value="false" />
<button type="submit">GetCost</button> <span id="costs"></span></form>
<script>postForm(document.getElementById('edit'), '<%= isNew ? Url.Action("Create") : Url.Action("Edit", new { id = item.nEstimateItemUID }) %>', [], function () {
  location.href = '<%= Url.Action("Edit", "Quote", new { id = item.nEstimateUID }) %>';
});
var edit = document.getElementById('edit');
edit.oninput = function () { edit.nTotal.value = (edit.nCost.value * edit.nQuantity.value).toFixed(2); };
if (!edit.nTotal.value) edit.oninput();
document.getElementById('cost').onsubmit = function (ev) {
  ev.preventDefault();
  fetch('<%= Url.Action("GetCost") %>', { method: 'POST', body: new URLSearchParams(new FormData(this)), credentials: 'same-origin' }).then(function (r) { return r.text(); })
    .then(function (t) { document.getElementById('costs').textContent = t; edit.nCost.value = JSON.parse(t).UnitCost; edit.oninput(); });
};</script>
</asp:Content>
