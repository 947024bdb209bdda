<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% var invoice = (bravator.Models.Invoice)Model ?? new bravator.Models.Invoice(); Html.RenderPartial("EditForm", invoice); %>
<input type="hidden" form="edit" name="InvoiceItems" value="[]" />
<% var json = new System.Web.Script.Serialization.JavaScriptSerializer(); %>
<table id="lines"><tr><th>nCallSheetUID</th><th>cDescription</th><th>nQuantity</th><th>nCost</th><th>nExtendedAmount</th><th>lTaxable</th><th></th></tr>
<% using (var db = new bravator.Models.CymeToDataContext()) { foreach (var item in invoice.nInvoiceUID == Guid.Empty ? new List<bravator.Models.InvoiceItem>() : db.InvoiceItems.Where(i => i.nInvoiceUID == invoice.nInvoiceUID && i.lDeleted == 0).ToList()) { %>
<tr data-item="<%: json.Serialize(item) %>"><td><%: item.nCallSheetUID %></td><td><input name="cDescription" value="<%: item.cDescription %>" /></td><td><input name="nQuantity" value="<%: item.nQuantity %>" size="5" /></td>
<td><input name="nCost" value="<%: item.nCost %>" size="8" /></td><td><input name="nExtendedAmount" value="<%: item.nExtendedAmount %>" size="8" /></td>
<td><input type="checkbox" name="lTaxable"<%= item.lTaxable.GetValueOrDefault() != 0 ? " checked" : "" %> /></td>
<td><button type="button" value="<%= item.nInvoiceItemUID %>"><%: L.__("DELETE") %></button></td></tr><% } %>
<tr data-item="{}"><td><select name="nCallSheetUID"><option></option><% foreach (var cs in db.CallSheets.Where(c => c.nInvoiceUID == null && c.lClosed != 0 && c.lDeleted == 0).OrderBy(c => c.cCallSheetNumber).ToList()) { %><option value="<%= cs.nCallSheetUID %>"><%: cs.cCallSheetNumber %></option><% } %></select></td>
<td><input name="cDescription" /></td><td><input name="nQuantity" size="5" /></td><td><input name="nCost" size="8" /></td><td><input name="nExtendedAmount" size="8" /></td><td><input type="checkbox" name="lTaxable" /></td><td></td></tr><% } %></table>
<script>
var edit = document.getElementById('edit');
function post(action, data) {
  var body = new URLSearchParams(data); body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  return fetch('<%= Url.Content("~/Invoice/") %>' + action, { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
// the rates: the facility's tax rate (ship-to, bill-to, then the working facility) and the VAT rate, where the invoice has none
function taxRate(always) {
  if (always || edit.nTaxRate.value === '') post('GetFacilityTaxRate', { nServiceFacilityUID: edit.nWorkingFacilityUID.value, nBillToUID: edit.nFacilityUID.value,
    nShipToUID: edit.nShipToUID.value }).then(function (res) { edit.nTaxRate.value = res.success ? res.message : 0; });
}
taxRate(false);
edit.nFacilityUID.onchange = edit.nShipToUID.onchange = function () { taxRate(true); };
if (edit.nVATRate.value === '') post('GetVATRate', {}).then(function (res) { edit.nVATRate.value = res.message; });
// the amounts from the lines: tax on the taxable lines, VAT on all, the invoice amount and what is left to pay
function amounts() {
  var total = 0, taxable = 0, n = function (name) { return Number(edit[name].value) || 0; }, round = function (v) { return Math.round(v * 100) / 100; };
  document.querySelectorAll('#lines tr[data-item]').forEach(function (tr) {
    var amount = Number(tr.querySelector('[name=nExtendedAmount]').value) || 0;
    total += amount; if (tr.querySelector('[name=lTaxable]').checked) taxable += amount;
  });
  edit.nTaxAmount.value = round(taxable * n('nTaxRate') / 100);
  edit.nVATAmount.value = round(total * n('nVATRate') / 100);
  edit.nInvoiceAmount.value = round(total + n('nTaxAmount') + n('nVATAmount'));
  edit.nBalance.value = round(n('nInvoiceAmount') - n('nPaidAmount'));
}
postForm(edit, location.href, [], function (res) {
  post('UpdateAmount', { nInovoiceID: res.message, nTaxAmount: edit.nTaxAmount.value, nVATAmount: edit.nVATAmount.value, nInvoiceAmount: edit.nInvoiceAmount.value,
    nBalance: edit.nBalance.value }).then(function () { location.href = '<%= Url.Action("Edit", new { id = "" }) %>/' + res.message; });
});
var send = edit.onsubmit;
edit.onsubmit = function (ev) {
  amounts();
  edit.InvoiceItems.value = JSON.stringify(Array.from(document.querySelectorAll('#lines tr[data-item]')).map(function (tr) {
    var item = JSON.parse(tr.getAttribute('data-item'), function (k, v) { return /^\/Date\(/.test(v) ? undefined : v; }), entered = false;
    tr.querySelectorAll('[name]').forEach(function (i) {
      var v = i.type == 'checkbox' ? (i.checked ? -1 : 0) : i.value;
      entered = entered || (i.type != 'checkbox' && v !== '');
      item[i.name] = v === '' ? null : /^n(?!.*UID$)/.test(i.name) ? Number(v) : v;
    });
    return entered || item.nInvoiceItemUID ? item : null;
  }).filter(function (item) { return item; }));
  return send(ev);
};
document.querySelectorAll('#lines button').forEach(function (b) {
  b.onclick = function () {
    fetch('<%= Url.Action("Delete", "InvoiceItem", new { id = "" }) %>/' + b.value, { method: 'POST', credentials: 'same-origin',
      body: new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }) }).then(function () { location.reload(); });
  };
});
</script>
</asp:Content>
