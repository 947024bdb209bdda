<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BulkReceivingModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<p><label>lines <textarea id="lines" rows="8" cols="60"></textarea></label></p>
<p><label>SkipHeaderRows <input name="SkipHeaderRows" value="<%= Model.SkipHeaderRows %>" size="2" /></label>
<label>Separator <input name="Separator" value="<%: Model.Separator %>" size="5" /></label>
<label>ColumnToUse <input name="ColumnToUse" value="<%: Model.ColumnToUse %>" /></label>
<label>DatabaseFieldToMatch <select name="DatabaseFieldToMatch"><% foreach (var f in new[] { "cBarcode", "cID", "cSerialNumber" }) { %>
<% var label = L.__(bravator.Models.UCIData.GetFieldProperty("Assets", f, "Label", "").cValue); %><option value="<%: label %>"><%: label == "" ? f : label %></option><% } %></select></label></p>
<div id="lineValues"></div>
<p><button type="submit">Bulk</button> <a href="<%= Url.Action("Edit") %>">Edit</a></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var f = document.getElementById('f');
document.getElementById('lines').oninput = function () {
  var d = document.getElementById('lineValues'); d.innerHTML = '';
  this.value.split(/\r?\n/).filter(function (l) { return l; }).forEach(function (l) { var i = d.appendChild(document.createElement('input')); i.type = 'hidden'; i.name = 'lines'; i.value = l; });
};
postForm(f, null, [], function () { location.href = '<%= Url.Action("Edit") %>'; });
</script>
</asp:Content>
