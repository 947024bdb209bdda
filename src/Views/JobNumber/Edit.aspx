<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.JobNumber>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<% var id = Model.nJobNumberUID; if (id != Guid.Empty) using (var db = new bravator.Models.CymeToDataContext()) { %>
<h3><%: L.__("FACILITIES") %></h3>
<table id="facilities">
<% foreach (var l in (from fl in db.FacilityJobLink join f in db.Facilities on fl.nFacilityUID equals f.nFacilityUID join w in db.Facilities on fl.nWorkingFacilityUID equals w.nFacilityUID
                      where fl.nJobNumberUID == id && fl.lActive != 0 && fl.lDeleted == 0 select new { fl.nFacilityJobLinkUID, fl.lDefault, f.cFacilityName, Working = w.cFacilityName }).ToList()) { %>
<tr><td><a href="<%= Url.Action("Edit", "FacilityJobLink", new { id = l.nFacilityJobLinkUID }) %>"><%: l.cFacilityName %></a></td><td><%: l.Working %></td>
<td><% if (l.lDefault != 0) { %><%: L.__("DEFAULT") %><% } else { %><button type="button" class="default" value="<%= l.nFacilityJobLinkUID %>"><%: L.__("DEFAULT") %></button><% } %></td></tr>
<% } %>
</table>
<p><a href="<%= Url.Action("Create", "FacilityJobLink", new { nJobNumberUID = id }) %>"><%: L.__("ADD") %></a></p>
<script>
<%-- A link made the default of its facility and working facility, asking first when they have one (HasDefault answers it in its message) --%>
Array.prototype.forEach.call(document.querySelectorAll('#facilities button.default'), function (b) {
  b.onclick = function () {
    var post = function (action, data) {
      data.__RequestVerificationToken = document.querySelector('[name=__RequestVerificationToken]').value;
      return fetch('<%= Url.Content("~/FacilityJobLink/") %>' + action, { method: 'POST', body: new URLSearchParams(data), credentials: 'same-origin' });
    };
    post('HasDefault', { nFacilityJobLinkUID: b.value }).then(function (r) { return r.json(); }).then(function (res) {
      if (res.message == 'True' && !confirm('<%: L.__("FACILITY_JOB_LINK_REPLACE_DEFAULT_MSG") %>')) return;
      post('SetDefault', { nFacilityJobLinkUID: b.value, lDefault: -1 }).then(function () { location.reload(); });
    });
  };
});
</script>
<% ViewData["Owner"] = "jobNumberID=" + id; ViewData["Attach"] = Url.Action("AttachFile"); ViewData["Remove"] = Url.Action("RemoveJobNumberFile"); ViewData["RemoveField"] = "jobNumberFileID";
   Html.RenderPartial("~/Views/File/Attached.ascx", (from jf in db.JobNumberFiles join fl in db.Files on jf.nFileUID equals fl.nFileUID where jf.nJobNumberUID == id && jf.lDeleted == 0
     select new { jf.nJobNumberFileUID, fl.nFileUID, fl.cFileName, jf.lPrivate }).ToList().Select(f => new[] { f.nJobNumberFileUID.ToString(), f.nFileUID.ToString(), f.cFileName, f.lPrivate.ToString() })); %>
<% } %>
</asp:Content>
