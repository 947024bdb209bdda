<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LOGGED_IN_USERS") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var modules = Enum.GetValues(typeof(ModuleType)).Cast<ModuleType>().Where(m => m != ModuleType.ALL && m != ModuleType.INVALID)
       .ToDictionary(m => Licensing.GetModuleTypeDisplayValue(m));
   var canBoot = NorbetraUser.CurrentUser.IsAdministrator || (bool)ViewData["AvailableLicenseManager"]; %>
<table>
  <tr><th><%: L.__("USER_NAME") %></th><th><%: L.__("LICENSE_TYPE") %></th><th><%: L.__("SIGN_IN") %></th><th><%: L.__("LAST_ACTIVITY") %></th><th><%: L.__("WORKSTATION") %></th><th><%: L.__("FACILITY") %></th><th></th></tr>
<% foreach (System.Data.DataRow user in Licensing.GetLoggedInUsers().Tables[0].Rows) { %>
  <tr>
    <td><%: user["cUsername"] %></td><td><%: user["cType"] %></td><td><%: user["tSignIn"] %></td><td><%: user["tLastActivity"] %></td>
    <td><%: user["cWorkstationName"] %></td><td><%: user["nAssignedFacility"] %></td>
    <td><% if (canBoot) { %><form method="post" action="<%= Url.Action("BootUser") %>"><%= Html.AntiForgeryToken() %>
      <input type="hidden" name="module" value="<%: modules[(string)user["cType"]] %>" />
      <input type="hidden" name="securityToken" value="<%: user["cSecurityToken"] %>" />
      <button type="submit"><%: L.__("BOOT_USER") %></button></form><% } %></td>
  </tr>
<% } %>
</table>
<p><%= Html.ActionLink(L.__("HOME"), "Index", "Home") %></p>
</asp:Content>
