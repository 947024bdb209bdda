<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BulkReceivingModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="upload" method="post" enctype="multipart/form-data"><label>iFile <input type="file" name="iFile" /></label> <button type="submit">ParseBulkImportFile</button></form>
<form id="f"><%= Html.AntiForgeryToken() %>
<p><label>lines <textarea id="lines" rows="8" cols="60"></textarea></label></p>
<p><label>SkipHeaderRows <input name="SkipHeaderRows" value="<%= Model.SkipHeaderRows %>" size="2" /></label>
<label>Separator <input name="Separator" value="<%: Model.Separator %>" size="5" /></label>
<label>ColumnToUse <input name="ColumnToUse" value="<%: Model.ColumnToUse %>" list="columns" /></label><datalist id="columns"></datalist>
<label>DatabaseFieldToMatch <select name="DatabaseFieldToMatch"><% foreach (var f in new[] { "cBarcode", "cID", "cSerialNumber" }) { %>
<% var label = L.__(bravator.Models.UCIData.GetFieldProperty("Assets", f, "Label", "").cValue); %><option value="<%: label %>"><%: label == "" ? f : label %></option><% } %></select></label></p>
<div id="lineValues"></div>
<p><button type="submit">Bulk</button> <a href="<%= Url.Action("Edit") %>">Edit</a></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var f = document.getElementById('f'), lines = document.getElementById('lines');
lines.oninput = function () {
  var d = document.getElementById('lineValues'); d.innerHTML = '';
  this.value.split(/\r?\n/).filter(function (l) { return l; }).forEach(function (l) { var i = d.appendChild(document.createElement('input')); i.type = 'hidden'; i.name = 'lines'; i.value = l; });
};
document.getElementById('upload').onsubmit = function (ev) {
  ev.preventDefault();
  var body = new FormData(this); body.append('__RequestVerificationToken', f.__RequestVerificationToken.value);
  fetch('<%= Url.Action("ParseBulkImportFile") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.text(); }).then(function (t) {
    if (!t) { document.getElementById('message').textContent = '<%: L.__("INVALID_SOURCE_FILE_MSG") %>'; return; }
    var file = JSON.parse(JSON.parse(t).message), list = document.getElementById('columns');
    f.Separator.value = file.Separator == '\t' ? '[TAB]' : file.Separator;
    list.innerHTML = ''; file.HeaderColumns.forEach(function (c) { list.appendChild(document.createElement('option')).value = c; });
    f.ColumnToUse.value = file.HeaderColumns[0];
    lines.value = file.Lines.join('\n'); lines.oninput();
  });
};
postForm(f, null, [], function (res) { if (res.message) document.getElementById('message').innerHTML = res.message; else location.href = '<%= Url.Action("Edit") %>'; });
</script>
</asp:Content>
