<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The List pages' records go to and from the OData data service (/RemoteDataService.svc) with the session's access
     token; the record a page works on is the last part of its address (/List/ccalN/<key>) --%>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var service = '<%= Url.Content("~/RemoteDataService.svc/") %>', token = '<%= NorbetraUser.CurrentUser.GetAccessToken() %>';
var id = location.pathname.split('/')[3];
// Calls the service; answers its "d" (a record, or a page of records); an error's message goes into #message
function odata(method, path, body) {
  return fetch(service + path, { method: method, credentials: 'same-origin', body: body && JSON.stringify(body),
    headers: { token: token, 'Content-Type': 'application/json' } }).then(function (r) {
    return r.text().then(function (t) {
      var res = t ? JSON.parse(t) : {};
      if (!r.ok) {
        document.getElementById('message').textContent = res.error ? res.error.message.value : r.status + ' ' + r.statusText;
        throw new Error(r.status);
      }
      return res.d;
    });
  });
}
// Every record a query finds, page after page
function all(path, rows) {
  return odata('GET', path).then(function (d) {
    rows = (rows || []).concat(d.results);
    return d.__next ? all(d.__next.substring(d.__next.indexOf('.svc/') + 5), rows) : rows;
  });
}
// A record without its metadata and stamps, as the tables show it
function plain(r) {
  var o = {};
  Object.keys(r).forEach(function (k) { if (!/^(__metadata|lAdded|lApproved|lDeleted|nAdd.*|nUpdate.*|nImportUID|t(Add|Update|Mobile|SystemUpdate)Time)$/.test(k)) o[k] = r[k]; });
  return o;
}
// A form's fields as a record (check boxes -1 or 0, empty fields null), and a record into a form
function read(form) {
  var r = {};
  Array.prototype.forEach.call(form.elements, function (e) {
    if (e.name) r[e.name] = e.type == 'checkbox' ? (e.checked ? -1 : 0) : e.value === '' ? null : e.value;
  });
  return r;
}
function fill(form, r) {
  Array.prototype.forEach.call(form.elements, function (e) {
    if (e.name in r) { if (e.type == 'checkbox') e.checked = r[e.name] != 0; else e.value = r[e.name] == null ? '' : r[e.name]; }
  });
}
// The choices of a form's key fields, from the sets they name
function lookups(form) {
  var sets = { nManualTemplateUID: ['ManualTemplates', 'nManualTemplateUID', 'cTemplateName'],
    nNominalUnitUID: ['Units', 'nUnitUID', 'cUnitSymbol'], nRefUnitUID: ['Units', 'nUnitUID', 'cUnitSymbol'] };
  return Promise.all(Array.prototype.filter.call(form.elements, function (e) { return sets[e.name]; }).map(function (e) {
    var set = sets[e.name];
    return all(set[0] + '?$filter=lDeleted eq 0').then(function (rows) {
      rows.forEach(function (r) { e.add(new Option(r[set[2]], r[set[1]])); });
    });
  }));
}
</script>
