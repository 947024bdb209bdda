<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<% var id = Model.nFacilityUID; if (id != Guid.Empty) using (var db = new bravator.Models.CymeToDataContext()) { %>
<p><a href="<%= Url.Action("List") %>"><%: L.__("FACILITIES") %></a> <a href="<%= Url.Action("ListRelationships", new { id }) %>"><%: L.__("RELATIONSHIPS") %></a></p>
<h3><%: L.__("ADDRESSES") %></h3>
<table id="addresses">
<% foreach (var a in db.Addresses.Where(x => x.nFacilityUID == id && x.lDeleted == 0).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "Address", new { id = a.nAddressUID, nFacilityUID = id }) %>"><%: a.cType %></a></td><td><%: a.cAddress1 %></td><td><%: a.cCity %></td></tr>
<% } %>
</table>
<p><a href="<%= Url.Action("Edit", "Address", new { id = Guid.Empty, nFacilityUID = id }) %>"><%: L.__("ADD") %></a></p>
<h3><%: L.__("CONTACTS") %></h3>
<table id="contacts">
<% var contacts = (from l in db.FacilityContactLink join c in db.Contacts on l.nContactUID equals c.nContactUID
                   where l.nFacilityUID == id && l.lActive != 0 && l.lDeleted == 0 select c).ToList();
   foreach (var c in contacts) { %>
<tr><td><a href="<%= Url.Action("Edit", "Contact", new { id = c.nContactUID }) %>"><%: c.cFirstName %> <%: c.cLastName %></a></td>
<td><form class="unlink"><input type="hidden" name="nContactUID" value="<%= c.nContactUID %>" /><input type="hidden" name="nFacilityUID" value="<%= id %>" /><button type="submit"><%: L.__("REMOVE") %></button></form></td></tr>
<% } %>
</table>
<form id="link"><input type="hidden" name="nFacilityUID" value="<%= id %>" /><select name="nContactUID">
<% foreach (var c in db.Contacts.Where(x => x.lActive != 0 && x.lDeleted == 0).ToList().Where(x => !contacts.Any(l => l.nContactUID == x.nContactUID))) { %>
<option value="<%= c.nContactUID %>"><%: c.cFirstName %> <%: c.cLastName %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button></form>
<script>
Array.prototype.forEach.call(document.querySelectorAll('#contacts form.unlink'), function (f) { postForm(f, '<%= Url.Action("DeleteLink", "FacilityContactLink") %>', [], function () { location.reload(); }); });
postForm(document.getElementById('link'), '<%= Url.Action("CreateLink", "FacilityContactLink") %>', [], function () { location.reload(); });
</script>
<h3><%: L.__("USERS") %></h3>
<table id="users">
<% var users = (from l in db.FacilityUserLink join u in db.Users on l.nUserUID equals u.nUserUID
                where l.nFacilityUID == id && l.lActive != 0 && l.lDeleted == 0 select new { l.nFacilityUserLinkUID, l.lDefault, u.nUserUID, u.cUsername }).ToList();
   foreach (var u in users) { %>
<tr><td><a href="<%= Url.Action("Edit", "FacilityUserLink", new { id = u.nFacilityUserLinkUID }) %>"><%: u.cUsername %></a></td><td><%: u.lDefault != 0 ? L.__("DEFAULT") : "" %></td>
<td><a href="<%= Url.Action("Find", "FacilityUserLink") %>?id=<%= u.nUserUID %>"><%: L.__("FACILITIES") %></a></td></tr>
<% } %>
</table>
<form id="adduser"><input type="hidden" name="nFacilityUID" value="<%= id %>" /><select name="nUserUID">
<% foreach (var u in db.Users.Where(x => x.lActive != 0 && x.lDeleted == 0).ToList().Where(x => !users.Any(l => l.nUserUID == x.nUserUID))) { %>
<option value="<%= u.nUserUID %>"><%: u.cUsername %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button>
<a href="<%= Url.Action("Create", "FacilityUserLink", new { nFacilityUID = id }) %>"><%: L.__("CREATE") %></a></form>
<script>postForm(document.getElementById('adduser'), '<%= Url.Action("CreateLink", "FacilityUserLink") %>', [], function () { location.reload(); });</script>
<% ViewData["Owner"] = "FacilityID=" + id; ViewData["Attach"] = Url.Action("AttachFile"); ViewData["Remove"] = Url.Action("RemoveFacilityFile"); ViewData["RemoveField"] = "FacilityFileID"; ViewData["Private"] = true;
   Html.RenderPartial("~/Views/File/Attached.ascx", (from ff in db.FacilityFiles join fl in db.Files on ff.nFileUID equals fl.nFileUID where ff.nFacilityUID == id && ff.lDeleted == 0
     select new { ff.nFacilityFileUID, fl.nFileUID, fl.cFileName, ff.lPrivate }).ToList().Select(f => new[] { f.nFacilityFileUID.ToString(), f.nFileUID.ToString(), f.cFileName, f.lPrivate.ToString() })); %>
<% } %>
</asp:Content>
