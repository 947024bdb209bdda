<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<% var stamp = new System.Text.RegularExpressions.Regex("^(lAdded|lApproved|lDeleted|nAdd.*|nUpdate.*|t(Add|Update|Mobile|SystemUpdate)Time)$"); %>
<% var table = (System.Data.Linq.Mapping.TableAttribute)Attribute.GetCustomAttribute(Model.GetType(), typeof(System.Data.Linq.Mapping.TableAttribute)); bool audited;
   var uid = Model.GetType().GetProperties().Where(p => (Attribute.GetCustomAttribute(p, typeof(System.Data.Linq.Mapping.ColumnAttribute)) as System.Data.Linq.Mapping.ColumnAttribute)?.IsPrimaryKey == true).Select(p => p.GetValue(Model, null)).FirstOrDefault() as Guid?;
   var screen = table == null ? null : table.Name.Replace("dbo.", ""); %>
<%= Html.AntiForgeryToken() %>
<form id="edit">
<% foreach (var p in Model.GetType().GetProperties()) {
     var column = (System.Data.Linq.Mapping.ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(System.Data.Linq.Mapping.ColumnAttribute));
     var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
     if (column == null || !p.CanWrite || stamp.IsMatch(p.Name) || !(type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid))) continue;
     var value = p.GetValue(Model, null);
     var text = value is DateTime ? ((DateTime)value).ToString("s") : Convert.ToString(value);
     if (column.IsPrimaryKey) { %><input type="hidden" name="<%= p.Name %>" value="<%: text %>" /><% continue; }
     // The screen configuration (Config/Edit) of the field: its label (titled with its tooltip), left out when hidden, disabled (not posted) when not enabled.
     var config = screen == null ? null : bravator.Helpers.ViewCache.GetFieldConfig(screen, p.Name);
     if (config != null && config.isVisible == false) continue;
     var off = config != null && config.isEnabled == false ? " disabled" : ""; %>
  <p><label<% if (config != null && !String.IsNullOrEmpty(config.fieldTooltip)) { %> title="<%: config.fieldTooltip %>"<% } %>><%: config == null ? p.Name : config.fieldLabel %> <% if (p.Name.StartsWith("l") && type == typeof(int)) { %><input type="checkbox"<%= text != "0" && text != "" ? " checked" : "" %><%= off %> onchange="this.nextSibling.value = this.checked ? -1 : 0" /><input type="hidden" name="<%= p.Name %>" value="<%: text == "" ? "0" : text %>"<%= off %> /><% } else if (p.Name.StartsWith("m") && type == typeof(string)) { %><textarea name="<%= p.Name %>" rows="4" cols="60"<%= off %>><%: text %></textarea><% } else { %><input name="<%= p.Name %>" value="<%: text %>"<%= off %> /><% } %></label></p>
<% } %>
<% // The extended fields (ExtendedData/Edit) of the table's type with their stored values, posted as ExtendedData: { "field": value, ... }.
   var extended = screen == null ? new List<bravator.Models.ExDef>() : bravator.Models.ExtendedData.GetDefinitionsForType(screen, false);
   var stored = extended.Count > 0 && uid.HasValue && uid != Guid.Empty ? bravator.Models.ExtendedData.GetExtendedData(screen, uid.Value) : null;
   foreach (var d in extended) {
     var value = stored == null ? null : bravator.Helpers.ConfigHelper.GetPropertyValueByName(stored, d.cExName);
     var text = value is DateTime ? ((DateTime)value).ToString("s") : Convert.ToString(value); %>
  <p><label><%: d.cDisplayName %> <% if (d.nDataType == 8) { %><input type="checkbox" data-ex="<%= d.cExName %>"<%= text != "0" && text != "" ? " checked" : "" %> /><% } else if (d.nDataType == 7) { %><textarea data-ex="<%= d.cExName %>" rows="4" cols="60"><%: text %></textarea><% } else { %><input data-ex="<%= d.cExName %>" value="<%: text %>" /><% } %></label></p>
<% } if (extended.Count > 0) { %><input type="hidden" name="ExtendedData" value="" /><% } %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<% var id = Convert.ToString(ViewContext.RouteData.Values["id"]); Guid key; Func<string, bool> has = name => ViewContext.Controller.GetType().GetMethods().Any(m => m.Name == name);
   if ((string)ViewContext.RouteData.Values["action"] == "Edit" && Guid.TryParse(id, out key) && key != Guid.Empty && has("Delete") && ViewData["OwnDeleteForm"] == null) { %>
<form id="delete"><button type="submit"><%: L.__("DELETE") %></button></form><% } %>
<% using (var db = new bravator.Models.CymeToDataContext()) audited = bravator.Helpers.AuditHelper.AuditingEnabled(db);
   if (audited && table != null && uid.HasValue && uid != Guid.Empty) { %><p><a id="audit" href="<%= Url.Action("ViewLog", "Auditing", new { table = screen, uid, area = "" }) %>"><%: L.__("AUDIT_LOG") %></a></p><% } %>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
if (document.getElementById('delete')) postForm(document.getElementById('delete'), '<%= Url.Action("Delete", new { id }) %>', [], function () {
  location.href = '<%= ViewData["DeleteAction"] ?? (has("Find") ? Url.Action("Find") : Url.Content("~/")) %>';
});
document.querySelectorAll('#edit [data-ex]').forEach(function (e, i, all) {
  e.oninput = e.onchange = function () {
    var values = {};
    all.forEach(function (x) { values[x.getAttribute('data-ex')] = x.type == 'checkbox' ? (x.checked ? -1 : 0) : x.value; });
    document.getElementById('edit').ExtendedData.value = JSON.stringify(values);
  };
});
postForm(document.getElementById('edit'), location.href, [], function (res) {
  var id = /[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}/i.exec(JSON.stringify(res));
  if (id && !/\/Edit\/(?!0{8}-)[0-9a-f]{8}-/i.test(location.pathname)) location.href = '<%= ViewData["EditAction"] ?? Url.Action("Edit", new { id = "" }) %>/' + id[0] + location.search;
});
</script>
