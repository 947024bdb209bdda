<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form><label>nUserUID <input name="id" value="<%: Request["id"] %>" /></label> <button type="submit"><%: L.__("FIND") %></button></form>
<p><a href="<%= Url.Action("Create", new { nUserUID = Request["id"] }) %>"><%: L.__("ADD") %></a></p>
<% if (Request["id"] != null) { ViewData["Source"] = Url.Action("RetrieveUserFacilities"); ViewData["Edit"] = Url.Action("Edit") + "/"; Html.RenderPartial("~/Views/Grid/Records.ascx"); } %>
<% Guid user; if (Guid.TryParse(Request["id"], out user)) using (var db = new bravator.Models.CymeToDataContext()) { %>
<%-- The user's default facility, one of the facilities it is linked to --%>
<form id="default"><input type="hidden" name="nUserUID" value="<%= user %>" /><select name="nFacilityUID">
<% foreach (var f in (from l in db.FacilityUserLink join fa in db.Facilities on l.nFacilityUID equals fa.nFacilityUID
                      where l.nUserUID == user && l.lActive != 0 && l.lDeleted == 0 select new { l.lDefault, fa.nFacilityUID, fa.cFacilityName }).ToList()) { %>
<option value="<%= f.nFacilityUID %>"<%= f.lDefault != 0 ? " selected" : "" %>><%: f.cFacilityName %></option><% } %></select>
<button type="submit"><%: L.__("DEFAULT") %></button></form>
<script>
document.getElementById('default').onsubmit = function (ev) {
  ev.preventDefault();
  var body = new URLSearchParams(new FormData(this));
  body.append('__RequestVerificationToken', document.querySelector('[name=__RequestVerificationToken]').value);
  fetch('<%= Url.Action("SetFacilityLinkAsDefault") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function () { location.reload(); });
};
</script>
<% } %>
</asp:Content>
