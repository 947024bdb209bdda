<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<% var stamp = new System.Text.RegularExpressions.Regex("^(lAdded|lApproved|lDeleted|nAdd.*|nUpdate.*|t(Add|Update|Mobile|SystemUpdate)Time)$"); %>
<%= Html.AntiForgeryToken() %>
<form id="edit">
<% foreach (var p in Model.GetType().GetProperties()) {
     var column = (System.Data.Linq.Mapping.ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(System.Data.Linq.Mapping.ColumnAttribute));
     var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
     if (column == null || !p.CanWrite || stamp.IsMatch(p.Name) || !(type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid))) continue;
     var value = p.GetValue(Model, null);
     var text = value is DateTime ? ((DateTime)value).ToString("s") : Convert.ToString(value);
     if (column.IsPrimaryKey) { %><input type="hidden" name="<%= p.Name %>" value="<%: text %>" /><% continue; } %>
  <p><label><%: p.Name %> <% if (p.Name.StartsWith("l") && type == typeof(int)) { %><input type="checkbox"<%= text != "0" && text != "" ? " checked" : "" %> onchange="this.nextSibling.value = this.checked ? -1 : 0" /><input type="hidden" name="<%= p.Name %>" value="<%: text == "" ? "0" : text %>" /><% } else if (p.Name.StartsWith("m") && type == typeof(string)) { %><textarea name="<%= p.Name %>" rows="4" cols="60"><%: text %></textarea><% } else { %><input name="<%= p.Name %>" value="<%: text %>" /><% } %></label></p>
<% } %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<% var id = Convert.ToString(ViewContext.RouteData.Values["id"]); Guid key; Func<string, bool> has = name => ViewContext.Controller.GetType().GetMethods().Any(m => m.Name == name);
   if ((string)ViewContext.RouteData.Values["action"] == "Edit" && Guid.TryParse(id, out key) && key != Guid.Empty && has("Delete") && ViewData["OwnDeleteForm"] == null) { %>
<form id="delete"><button type="submit"><%: L.__("DELETE") %></button></form><% } %>
<% var table = (System.Data.Linq.Mapping.TableAttribute)Attribute.GetCustomAttribute(Model.GetType(), typeof(System.Data.Linq.Mapping.TableAttribute)); bool audited;
   var uid = Model.GetType().GetProperties().Where(p => (Attribute.GetCustomAttribute(p, typeof(System.Data.Linq.Mapping.ColumnAttribute)) as System.Data.Linq.Mapping.ColumnAttribute)?.IsPrimaryKey == true).Select(p => p.GetValue(Model, null)).FirstOrDefault() as Guid?;
   using (var db = new bravator.Models.CymeToDataContext()) audited = bravator.Helpers.AuditHelper.AuditingEnabled(db);
   if (audited && table != null && uid.HasValue && uid != Guid.Empty) { %><p><a id="audit" href="<%= Url.Action("ViewLog", "Auditing", new { table = table.Name.Replace("dbo.", ""), uid, area = "" }) %>"><%: L.__("AUDIT_LOG") %></a></p><% } %>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
if (document.getElementById('delete')) postForm(document.getElementById('delete'), '<%= Url.Action("Delete", new { id }) %>', [], function () {
  location.href = '<%= has("Find") ? Url.Action("Find") : Url.Content("~/") %>';
});
postForm(document.getElementById('edit'), location.href, [], function (res) {
  var id = /[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}/i.exec(JSON.stringify(res));
  if (id && !/\/Edit\/(?!0{8}-)[0-9a-f]{8}-/i.test(location.pathname)) location.href = '<%= ViewData["EditAction"] ?? Url.Action("Edit", new { id = "" }) %>/' + id[0] + location.search;
});
</script>
