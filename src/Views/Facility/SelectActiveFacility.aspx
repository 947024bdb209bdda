<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("SELECT_ACTIVE_FACILITY") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%-- The facilities FacilityController.GetFacilitiesForUser offers for the mode: the portal user's contacts' facilities
     (GetAssignedFacilities), else the user's own; a portal user has no active facility until one is chosen --%>
<% var user = NorbetraUser.CurrentUser;
   var active = user.GetActiveFacility();
   List<KeyValuePair<Guid, string>> facilities;
   if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
     facilities = user.GetAssignedFacilities().Select(f => new KeyValuePair<Guid, string>(f.nFacilityUID, f.cFacilityName)).ToList();
   else using (var db = new CymeToDataContext())
     facilities = db.spl_Facilities_GetFacilitiesForUser(user.nUserUID).Select(f => new KeyValuePair<Guid, string>(f.nFacilityUID, f.cFacilityName)).ToList(); %>
<form id="facility">
  <%= Html.AntiForgeryToken() %>
  <select name="facilityUID">
  <% foreach (var f in facilities) { %>
    <option value="<%: f.Key %>"<%= active != null && f.Key == active.nFacilityUID ? " selected" : "" %>><%: f.Value %></option>
  <% } %>
  </select>
  <button type="submit"><%: L.__("SELECT") %></button>
</form>
<p id="message"></p>
<p><%= Html.ActionLink(L.__("HOME"), "Index", "Home") %></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('facility'), null, [], function () { location.href = '<%= Url.Action("Index", "Home") %>'; });
</script>
</asp:Content>
