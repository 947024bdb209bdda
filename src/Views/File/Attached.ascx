<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<string[]>>" %>
<%-- A record's files, under its edit form: Model the links (link key, file key, file name, private), each file opened by
     File/Open and its link removed by posting the link key as ViewData["RemoveField"] to ViewData["Remove"]; a file is
     attached by posting it as FileID with the record's key (ViewData["Owner"], field=key) and, where ViewData["Private"],
     the Private box, to ViewData["Attach"] --%>
<% var owner = ((string)ViewData["Owner"]).Split('='); %>
<h3><%: L.__("FILES") %></h3>
<table id="files">
<% foreach (var f in Model) { %>
<tr><td><a href="<%= Url.Action("Open", "File", new { id = f[1] }) %>"><%: f[2] %></a></td><td><%: f[3] == "0" ? "" : L.__("PRIVATE") %></td>
<td><form class="remove"><input type="hidden" name="<%= ViewData["RemoveField"] %>" value="<%= f[0] %>" /><button type="submit"><%: L.__("REMOVE") %></button></form></td></tr>
<% } %>
</table>
<form id="attach"><input type="hidden" name="<%= owner[0] %>" value="<%= owner[1] %>" />
<select name="FileID"><% using (var db = new bravator.Models.CymeToDataContext())
   foreach (var f in db.Files.Where(x => x.lDeleted == 0).Select(x => new { x.nFileUID, x.cFileName }).ToList()) { %>
<option value="<%= f.nFileUID %>"><%: f.cFileName %></option><% } %></select>
<% if (ViewData["Private"] != null) { %><label><input type="checkbox" name="Private" value="true" /> <%: L.__("PRIVATE") %></label><% } %>
<button type="submit"><%: L.__("ATTACH") %></button> <a href="<%= Url.Action("Create", "File") %>"><%: L.__("UPLOAD") %></a></form>
<script>
Array.prototype.forEach.call(document.querySelectorAll('#files form.remove'), function (f) { postForm(f, '<%= ViewData["Remove"] %>', [], function () { location.reload(); }); });
postForm(document.getElementById('attach'), '<%= ViewData["Attach"] %>', [], function () { location.reload(); });
</script>
