<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Alert>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% Html.RenderPartial("EditForm", Model); var id = Model.nAlertUID; %>
<script>
if (/\/Clone/.test(location.pathname)) ['AlertEventsToClone', 'AlertRecipientsToClone', 'AlertParametersToClone'].forEach(function (n) {
  var i = document.getElementById('edit').appendChild(document.createElement('input')); i.type = 'hidden'; i.name = n;
});
</script>
<% if (id != Guid.Empty && !Request.Path.Contains("/Clone")) { %>
<p><a href="<%= Url.Action("GetParameters", new { id = Model.cReportName, nAlertParameterSheetUID = Model.nAlertParameterSheetUID, nAlertUID = id }) %>"><%: L.__("PARAMETERS") %></a>
 <a href="<%= Url.Action("CreateSchedule", new { nAlertUID = id }) %>"><%: L.__("ADD") %> <%: L.__("SCHEDULE") %></a></p>
<table>
<% foreach (var e in bravator.Models.AlertEvent.GetList(e => e.nAlertUID == id)) { %>
  <tr><td><a href="<%= Url.Action("EditSchedule", new { id = e.nAlertEventUID }) %>"><%: e.nIntervalType %> <%: e.tNextRunTime %></a></td>
  <td><form class="act" data-url="<%= Url.Action("RemoveSchedule", new { id = e.nAlertEventUID }) %>"><button><%: L.__("DELETE") %></button></form></td></tr>
<% } foreach (var r in bravator.Models.AlertRecipient.GetList(r => r.nAlertUID == id)) { %>
  <tr><td><%: r.nContactUID %> <%: r.cEmailType %></td>
  <td><form class="act" data-url="<%= Url.Action("RemoveRecipient", new { id = r.nAlertRecipientUID }) %>"><button><%: L.__("DELETE") %></button></form></td></tr>
<% } %>
</table>
<form class="act" data-url="<%= Url.Action("AddRecipient", new { nAlertUID = id }) %>"><label>contactUID <input name="contactUID" /></label> <button><%: L.__("ADD") %></button></form>
<script>document.querySelectorAll('form.act').forEach(function (f) { postForm(f, f.getAttribute('data-url'), [], function () { location.reload(); }); });</script>
<% } %>
</asp:Content>
