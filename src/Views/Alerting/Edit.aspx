<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Alert>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% Html.RenderPartial("EditForm", Model); var id = Model.nAlertUID; Guid source; Guid.TryParse(Convert.ToString(ViewContext.RouteData.Values["id"]), out source);
   Func<IEnumerable<Guid>, string> uids = l => string.Join(",", l); %>
<script>
var edit = document.getElementById('edit');
if (/\/Clone/.test(location.pathname)) {
  // The copy's fields come from the alert (cEmailBody holds it as JSON, then ")::(" and its key); its events, recipients and parameters come along.
  var copy = edit.cEmailBody.value.split(')::('), alert = JSON.parse(copy[0]);
  Object.keys(alert).forEach(function (k) {
    var el = edit.elements[k];
    if (!el) return;
    el.value = alert[k] == null ? '' : alert[k];
    if (el.previousSibling && el.previousSibling.type == 'checkbox') el.previousSibling.checked = el.value != '0' && el.value != '';
  });
  [['AlertEventsToClone', '<%= uids(bravator.Models.AlertEvent.GetList(e => e.nAlertUID == source).Select(e => e.nAlertEventUID)) %>'],
   ['AlertRecipientsToClone', '<%= uids(bravator.Models.AlertRecipient.GetList(r => r.nAlertUID == source).Select(r => r.nAlertRecipientUID)) %>'],
   ['AlertParametersToClone', '<%= uids(bravator.Models.AlertParameter.GetList(p => p.nAlertUID == source).Select(p => p.nAlertParameterUID)) %>']].forEach(function (n) {
    var i = edit.appendChild(document.createElement('input')); i.type = 'hidden'; i.name = n[0]; i.value = n[1];
  });
}
// The alert's type is read from AlertReportType.
var type = edit.appendChild(document.createElement('input')); type.type = 'hidden'; type.name = 'AlertReportType';
edit.addEventListener('submit', function () { type.value = edit.cAlertType.value; }, true);
</script>
<% if (id != Guid.Empty && !Request.Path.Contains("/Clone")) { %>
<p><a id="clone" href="<%= Url.Action("Clone", new { id, utcOffset = 0 }) %>"><%: L.__("CLONE") %></a>
 <a href="<%= Url.Action("GetParameters", new { id = Model.cReportName, nAlertParameterSheetUID = Model.nAlertParameterSheetUID, nAlertUID = id }) %>"><%: L.__("PARAMETERS") %></a>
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
