<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("FIND") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var controller = (string)ViewData["Controller"]; %>
<%= Html.AntiForgeryToken() %>
<form id="find"><button type="submit"><%: L.__("FIND") %></button></form>
<p><button type="button" id="export"><%: L.__("EXPORT") %></button></p>
<% if (ViewData["DisableAddButton"] == null) { %><p><a id="add" href="<%= Url.Action("Create", controller) %>"><%: L.__("ADD") %></a></p><% } %>
<table id="results"></table>
<script>
var context = '<%: ViewData["Context"] %>', edit = '<%= Url.Action("Edit", controller) %>/', form = document.getElementById('find'), fields = [];
function post(action, data) {
  data.__RequestVerificationToken = document.querySelector('[name=__RequestVerificationToken]').value;
  return fetch('<%= Url.Content("~/") %>' + action, { method: 'POST', body: new URLSearchParams(data), credentials: 'same-origin' }).then(function (r) { return r.json(); });
}
function cell(row, tag, text) { var c = row.appendChild(document.createElement(tag)); c.textContent = text == null ? '' : text; return c; }
function filter() {
  return Array.from(form.elements).filter(function (el) { return el.name && el.value; })
    .map(function (el) { return { Column: el.name, Operation: 'CONTAINS', Value: el.value }; });
}
document.getElementById('export').onclick = function () {
  post('Grid/GenerateCSVFile', { context: context, filtersJson: JSON.stringify(filter()), fieldListJson: JSON.stringify(fields.map(function (f) { return f.fieldname; })),
    timeZoneId: Intl.DateTimeFormat().resolvedOptions().timeZone }).then(function (res) { location.href = '<%= Url.Content("~/") %>' + res.message.replace(/^\//, ''); });
};
function load() {
  post('Grid/LoadData', { Context: context, Filter: JSON.stringify(filter()), start: 0, limit: 100 }).then(function (res) {
    var table = document.getElementById('results'), head;
    table.innerHTML = '';
    head = table.insertRow();
    fields.forEach(function (f) { cell(head, 'th', f.fieldlabel); });
    res.records.forEach(function (rec) {
      var row = table.insertRow();
      fields.forEach(function (f, i) {
        var key = f.fieldname.split('.').pop(), value = rec[key], c;
        if (/^t[A-Z]/.test(key) && /^\d+$/.test(value)) value = new Date(+value).toLocaleString();
        c = cell(row, 'td', i ? value : '');
        if (!i) { var a = c.appendChild(document.createElement('a')); a.href = edit + rec.UID; a.textContent = value || rec.UID; }
      });
    });
  });
}
form.onsubmit = function (ev) { ev.preventDefault(); load(); };
Promise.all([post('Find/GetFindGridSearchCriteria', { cContext: context }), post('Find/GetFields', { context: context })]).then(function (r) {
  r[0].forEach(function (c) {
    var p = form.insertBefore(document.createElement('p'), form.lastChild), input = document.createElement('input');
    cell(p, 'label', c.field + ' ');
    input.name = c.aliased; input.value = c.value || ''; p.appendChild(input);
  });
  fields = r[1].rows;
  load();
});
</script>
</asp:Content>
