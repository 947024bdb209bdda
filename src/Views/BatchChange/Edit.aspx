<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Controllers.BatchChangeViewModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var ids = ((string)ViewData["CallSheetList"] ?? "").Replace("'", ""); %>
<ul><% foreach (var s in ids.Split(',')) { Guid g; var cs = Guid.TryParse(s, out g) ? bravator.Models.CallSheet.Retrieve(g) : null; if (cs != null) { %>
<li><a href="<%= Url.Action("Edit", "CallSheet", new { id = g }) %>"><%: cs.cCallSheetNumber %></a> <%: cs.cCallSheetStatus %>
  <button type="button" data-url="<%= Url.Action("RemoveWorkOrder", new { uid = g }) %>"><%: L.__("REMOVE") %></button></li><% } } %></ul>
<p><select id="add"><% using (var db = new bravator.Models.CymeToDataContext()) foreach (var cs in db.CallSheets.Where(x => x.lDeleted == 0).OrderBy(x => x.cCallSheetNumber).Select(x => new { x.nCallSheetUID, x.cCallSheetNumber }).ToList()) {
  if (!ids.Contains(cs.nCallSheetUID.ToString())) { %><option value="<%= cs.nCallSheetUID %>"><%: cs.cCallSheetNumber %></option><% } } %></select>
<button type="button" data-url="<%= Url.Action("AddWorkOrder") %>"><%: L.__("ADD") %></button></p>
<form id="f"><%= Html.AntiForgeryToken() %>
<input type="hidden" name="CallSheetList" value="<%: ids %>" />
<p><label>ActiveTab <select name="ActiveTab"><option value="0">Status</option><option value="1">SubContractor</option><option value="2">Signatures</option><option value="3">Attributes</option></select></label></p>
<% foreach (var p in Model.GetType().GetProperties().Where(p => p.CanWrite)) { %>
<p><label><%: p.Name %> <% if (p.Name.StartsWith("m")) { %><textarea name="<%= p.Name %>" rows="3" cols="60"></textarea><% } else { %><input name="<%= p.Name %>" /><% } %></label></p>
<% } %>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script><script>postForm(document.getElementById('f'), null, [], function () { location.reload(); });
document.querySelectorAll('button[data-url]').forEach(function (b) {
  b.onclick = function () {
    var body = new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
    if (!/uid=/.test(b.getAttribute('data-url'))) body.append('uid', document.getElementById('add').value);
    fetch(b.getAttribute('data-url'), { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
      if (res.success) location.href = '<%= Url.Action("Edit") %>';
    });
  };
});</script>
</asp:Content>
