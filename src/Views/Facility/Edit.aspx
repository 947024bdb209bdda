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
<% ViewData["Owner"] = "FacilityID=" + id; ViewData["Attach"] = Url.Action("AttachFile"); ViewData["Remove"] = Url.Action("RemoveFacilityFile"); ViewData["RemoveField"] = "FacilityFileID"; ViewData["Private"] = true;
   Html.RenderPartial("~/Views/File/Attached.ascx", (from ff in db.FacilityFiles join fl in db.Files on ff.nFileUID equals fl.nFileUID where ff.nFacilityUID == id && ff.lDeleted == 0
     select new { ff.nFacilityFileUID, fl.nFileUID, fl.cFileName, ff.lPrivate }).ToList().Select(f => new[] { f.nFacilityFileUID.ToString(), f.nFileUID.ToString(), f.cFileName, f.lPrivate.ToString() })); %>
<% } %>
</asp:Content>
