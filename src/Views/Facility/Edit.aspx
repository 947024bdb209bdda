<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Facility>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<% var id = Model.nFacilityUID; if (id != Guid.Empty) using (var db = new bravator.Models.CymeToDataContext()) { %>
<h3><%: L.__("ADDRESSES") %></h3>
<table id="addresses">
<% foreach (var a in db.Addresses.Where(x => x.nFacilityUID == id && x.lDeleted == 0).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "Address", new { id = a.nAddressUID, nFacilityUID = id }) %>"><%: a.cType %></a></td><td><%: a.cAddress1 %></td><td><%: a.cCity %></td></tr>
<% } %>
</table>
<p><a href="<%= Url.Action("Edit", "Address", new { id = Guid.Empty, nFacilityUID = id }) %>"><%: L.__("ADD") %></a></p>
<% } %>
</asp:Content>
