<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The fields of a record a List page edits: its columns but the key and the stamps (keys of other records are
     choices); the page's script fills and reads them --%>
<% var stamp = new System.Text.RegularExpressions.Regex("^(lAdded|lApproved|lDeleted|nAdd.*|nUpdate.*|nImportUID|t(Add|Update|Mobile|SystemUpdate)Time)$");
   foreach (var p in Model.GetType().GetProperties()) {
     var column = (System.Data.Linq.Mapping.ColumnAttribute)Attribute.GetCustomAttribute(p, typeof(System.Data.Linq.Mapping.ColumnAttribute));
     if (column == null || column.IsPrimaryKey || stamp.IsMatch(p.Name)) continue;
     var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType; %>
  <p><label><%: p.Name %> <% if (type == typeof(Guid)) { %><select name="<%= p.Name %>"></select><% } else if (p.Name.StartsWith("l") && type == typeof(int)) { %><input type="checkbox" name="<%= p.Name %>" /><% } else if (p.Name.StartsWith("m")) { %><textarea name="<%= p.Name %>" rows="4" cols="60"></textarea><% } else { %><input name="<%= p.Name %>" /><% } %></label></p>
<% } %>
