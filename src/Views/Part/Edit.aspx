<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Part>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var p = Model; string files = "";
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     var notes = p.mNotes.Split(new[] { ")::(" }, StringSplitOptions.None); files = notes.Length > 2 ? notes[2] : "";
     p = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Part>(notes[0], new bravator.Json.ExtJsonDateConverter()); } %>
<% if (p.nPartUID != Guid.Empty) { %><p><a href="<%= Url.Action("Clone", new { id = p.nPartUID }) %>">Clone</a></p><% } %>
<% Html.RenderPartial("EditForm", p); %>
<input type="hidden" form="edit" name="PartFilesToClone" value="<%: files %>" />
<% var id = p.nPartUID; if (id != Guid.Empty && (string)ViewContext.RouteData.Values["action"] != "Clone") using (var db = new bravator.Models.CymeToDataContext()) { %>
<form id="stock"><input type="hidden" name="nPartUID" value="<%= id %>" />
<label><%: L.__("QUANTITY_ON_HAND") %> <input name="nQuantityOnHand" value="<%: p.nQuantityonhand.HasValue ? decimal.ToInt32(p.nQuantityonhand.Value).ToString() : "" %>" /></label> <button type="submit"><%: L.__("SAVE") %></button></form>
<script>postForm(document.getElementById('stock'), '<%= Url.Action("UpdateQuantityOnHand") %>', [], function () { location.reload(); });</script>
<h3><%: L.__("TYPES") %></h3>
<table id="types">
<% foreach (var t in (from l in db.TypePartsLink join ty in db.Types on l.nTypeUID equals ty.nTypeUID where l.nPartUID == id && l.lDeleted == 0
                      select new { l.nTypePartLinkUID, l.nQuantity, ty.cModelNumber, ty.cDescription }).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "TypePartsLink", new { id = t.nTypePartLinkUID }) %>"><%: t.cModelNumber %></a></td><td><%: t.cDescription %></td><td><%: t.nQuantity %></td></tr>
<% } %>
</table>
<form id="addtype" method="get" action="<%= Url.Action("Create", "TypePartsLink") %>"><input type="hidden" name="partUID" value="<%= id %>" /><select name="typeUID">
<% foreach (var t in db.Types.Where(x => x.lActive != 0 && x.lDeleted == 0).Select(x => new { x.nTypeUID, x.cModelNumber, x.cDescription }).ToList()) { %>
<option value="<%= t.nTypeUID %>"><%: t.cModelNumber %> <%: t.cDescription %></option><% } %></select> <button type="submit"><%: L.__("ADD") %></button></form>
<% ViewData["Owner"] = "PartID=" + id; ViewData["Attach"] = Url.Action("AttachFile"); ViewData["Remove"] = Url.Action("RemovePartFile"); ViewData["RemoveField"] = "partFileID"; ViewData["Private"] = true;
   Html.RenderPartial("~/Views/File/Attached.ascx", (from pf in db.PartFiles join fl in db.Files on pf.nFileUID equals fl.nFileUID where pf.nPartUID == id && pf.lDeleted == 0
     select new { pf.nPartFileUID, fl.nFileUID, fl.cFileName, pf.lPrivate }).ToList().Select(f => new[] { f.nPartFileUID.ToString(), f.nFileUID.ToString(), f.cFileName, f.lPrivate.ToString() })); %>
<% } %>
</asp:Content>
