<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<table>
<% foreach (var k in new[] { "ProgramVersion", "DatabaseVersion", "LicenseCount", "MobileLicenseCount", "RegistrationExpiration" }) { %>
  <tr><th><%= k %></th><td><%: ViewData[k] %></td></tr>
<% } %>
</table>
<%= Html.AntiForgeryToken() %>
<form id="archive"><button type="submit"><%: L.__("ARCHIVE_LOG_FILES") %></button></form>
<p id="message"></p><ul id="files"></ul>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('archive'), '<%= Url.Action("ArchiveLogFiles") %>', [], function (res) {
  res.message.split('|').forEach(function (f) {
    var a = document.getElementById('files').appendChild(document.createElement('li')).appendChild(document.createElement('a'));
    a.href = '<%= Url.Action("DownloadZipFile") %>?file=' + encodeURIComponent(f); a.textContent = f;
  });
});
</script>
</asp:Content>
