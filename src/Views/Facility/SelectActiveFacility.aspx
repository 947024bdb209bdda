<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("SELECT_ACTIVE_FACILITY") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var user = NorbetraUser.CurrentUser;
   List<spl_Facilities_GetFacilitiesForUserResult> facilities;
   using (var db = new CymeToDataContext()) facilities = db.spl_Facilities_GetFacilitiesForUser(user.nUserUID).ToList(); %>
<form method="post">
  <%= Html.AntiForgeryToken() %>
  <select name="facilityUID">
  <% foreach (var f in facilities) { %>
    <option value="<%: f.nFacilityUID %>"<%= f.nFacilityUID == user.GetActiveFacility().nFacilityUID ? " selected" : "" %>><%: f.cFacilityName %></option>
  <% } %>
  </select>
  <button type="submit"><%: L.__("SELECT") %></button>
</form>
<p><%= Html.ActionLink(L.__("HOME"), "Index", "Home") %></p>
</asp:Content>
