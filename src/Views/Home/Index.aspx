<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("HOME") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% if (Request.IsAuthenticated) { %>
<p id="user"><%: Page.User.Identity.Name %></p>
<% if (ApplicationMode.Current == ModuleType.METTeamCustomerPortal) { %>
<%-- The portal's own screens (the actions AllowedModes marks for METTeamCustomerPortal) and the active facility's assets --%>
<ul id="menu">
<% foreach (var m in new[] { "SELECT_ACTIVE_FACILITY Facility/SelectActiveFacility", "RECALL Asset/CustomerRecall", "DELINQUENT Asset/CustomerDelinquent",
     "PRINT_CERTIFICATES_IN_BATCH PrintCertBatch/Manage", "REPORTS Report/CustomerReportBrowser", "HELP Help/EditHelp" }) {
     var item = m.Split(' '); %><li><a href="<%= Url.Content("~/" + item[1]) %>"><%: L.__(item[0]) %></a></li>
<% } %>
</ul>
<h2><%: L.__("ASSETS") %></h2>
<form id="assets"><input type="hidden" name="filterColumn" value="cBarcode" /><label>cBarcode <input name="filterValue" /></label>
  <button type="submit"><%: L.__("FIND") %></button><div></div></form>
<% } else { %>
<ul id="menu">
<% foreach (var m in new[] { "ASSETS Asset/Find", "ASSET_SERVICES AssetService/Find", "WORK_ORDERS CallSheet/Find", "SHIPMENTS Shipment/Find",
     "PROBLEM_REPORTS ProblemReport/Find", "QUOTES Quote/Find", "INVOICES Invoice/Edit", "PRICING Pricing/Find", "TYPES Type/Find",
     "PROCEDURES Procedure/Find", "PARTS Part/Find", "FACILITIES Facility/Find", "CONTACTS Contact/Find", "JOB_NUMBERS JobNumber/Find",
     "ACCREDITATIONS Accreditation/Find", "SERVICE_TYPES ServiceType/Find", "FILES File/Find", "SYSTEM_DEFAULTS SystemDefault/Find",
     "MY_WORK MyWork/Edit", "RECEIVING Receiving/Find", "RETURNING Returning/Edit", "TECHNICIAN_ASSIGNMENT TechAssign/Edit",
     "TOOL_ASSIGNMENTS ToolAssignment/Manage", "CALENDAR Calendar/Manage", "BUSINESS_STATUS BusinessStatus/Edit", "RECALL Recall/Generate",
     "PRINT_CERTIFICATES_IN_BATCH PrintCertBatch/Manage", "REPORTS Report/ReportBrowser", "LICENSES License/Find",
     "LOGGED_IN_USERS License/LoggedInUsers", "SECURITY_GROUPS SecurityGroup/UserMembership/" + bravator.Models.NorbetraUser.CurrentUser.nUserUID,
     "SCREEN_CONFIGURATION Config/Edit", "CLIENT_SCREENS Config/EditMetCal", "EXTENDED_DATA ExtendedData/Edit", "DROP_DOWN_LISTS AvailableComboData/List",
     "DATA_CHECKS DataCheckSQL/Create", "DATA_TOOL DataTool/Edit", "IMPORT_DEFINITIONS ImportDefinition/Create",
     "IMPORT_SETUPS ImportSetup/Create", "MANUAL_TEMPLATES List/ccal26", "MOBILE_CONFIGURATION Mobile/MobileConfig", "ALERTS Alerting/ListAll",
     "ALERT_ENGINE Alerting/GetEngineConfig", "API_TOKENS Api/Select", "CATEGORIES Category/List", "QUICK_NOTES QuickNote/Find",
     "PROMPTS Prompt/Create/" + Guid.NewGuid(), "HELP Help/EditHelp", "ABOUT Help/About", "SELECT_ACTIVE_FACILITY Facility/SelectActiveFacility" }) {
     var item = m.Split(' '); %><li><a href="<%= Url.Content("~/" + item[1]) %>"><%: L.__(item[0]) %></a></li>
<% } %>
</ul>
<% } %>
<p><%= Html.ActionLink(L.__("LOG_OFF"), "LogOff", "Authentication") %></p>
<%= Html.AntiForgeryToken() %>
<form id="changepassword" data-key="<%= bravator.Helpers.Encryption.GetClientRSAKey() %>">
  <input name="UserName" type="hidden" value="<%: Page.User.Identity.Name %>" />
  <p><label><%: L.__("CURRENT_PASSWORD") %> <input name="CurrentPassword" type="password" /></label></p>
  <p><label><%: L.__("NEW_PASSWORD") %> <input name="NewPassword" type="password" /></label></p>
  <p><button type="submit"><%: L.__("CHANGE_PASSWORD") %></button></p>
</form>
<% if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && !AuthenticationHelper.UseSaml2Authentication()) { %>
<form id="directory">
  <p><label><%: L.__("PASSWORD") %> <input name="password" type="password" /></label></p>
  <p><button type="submit"><%: L.__("CHECK_DIRECTORY_PASSWORD") %></button></p>
</form>
<% } %>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
document.querySelector('#menu a[href$="/PrintCertBatch/Manage"]').onclick = function (ev) {
  var a = this; ev.preventDefault();
  fetch('<%= Url.Action("GenerateBatchSession", "PrintCertBatch") %>', { method: 'POST', credentials: 'same-origin',
    body: new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }) })
    .then(function (r) { return r.json(); }).then(function (res) { location.href = a.href + '?sessionID=' + res.message; });
};
postForm(document.getElementById('changepassword'), '<%= Url.Action("ChangePassword", "Authentication") %>',
  ['CurrentPassword', 'NewPassword'], function () { document.getElementById('message').textContent = '<%: L.__("PASSWORD_CHANGED") %>'; });
var assets = document.getElementById('assets');
if (assets) (assets.onsubmit = function (ev) {
  if (ev) ev.preventDefault();
  fetch('<%= Url.Action("ListCustomerData", "Asset") %>?' + new URLSearchParams(new FormData(assets)), { credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
    grid(res.visibleRecords.map(function (a) { return { nAssetUID: a.nAssetUID, cBarcode: a.cBarcode, cSerialNumber: a.cSerialNumber, cModelNumber: a.cModelNumber, cDescription: a.cDescription }; }),
      assets.querySelector('div'), 'nAssetUID', '<%= Url.Action("Edit", "Asset", new { id = "" }) %>/');
  });
})();
if (document.getElementById('directory')) postForm(document.getElementById('directory'), '<%= Url.Action("ValidateADServer", "Authentication") %>', [],
  function () { document.getElementById('message').textContent = '<%: L.__("DIRECTORY_PASSWORD_ACCEPTED") %>'; });
</script>
<% } else { %>
<p><%= Html.ActionLink(L.__("LOG_ON"), "LogOn", "Authentication") %></p>
<% } %>
</asp:Content>
