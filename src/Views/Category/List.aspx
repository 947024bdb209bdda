<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%-- The category types are those the imports file categories under (ImportHelper.FindOrMakeCategory, stored translated) --%>
<% var type = Request["type"]; %>
<p><% foreach (var t in new[] { "Assets", "Callsheets", "Facilities", "Labor", "Parts", "Procedures", "Types" }) { %>
<a href="<%= Url.Action("List", new { type = L.__(t) }) %>"><%: L.__(t) %></a> <% } %></p>
<% if (!string.IsNullOrEmpty(type)) { %>
<h3><%: type %></h3>
<%= Html.AntiForgeryToken() %>
<form id="add"><input type="hidden" name="Type" value="<%: type %>" />
<label><%: L.__("NAME") %> <input name="Name" /></label> <button type="submit"><%: L.__("ADD") %></button></form>
<p id="message"></p>
<div id="records"></div>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('add'), '<%= Url.Action("Add") %>', [], function () { location.reload(); });
var body = new URLSearchParams({ type: '<%= HttpUtility.JavaScriptStringEncode(type) %>', recordCount: 1000, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
fetch('<%= Url.Action("ListData") %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
  var rows = res.Records.map(function (r) { return { nCategoryUID: r.nCategoryUID, cDescription: r.cDescription, cCode: r.cCode }; }), el = document.getElementById('records');
  grid(rows, el, 'nCategoryUID', '<%= Url.Action("Edit", new { id = "" }) %>/');
  Array.prototype.forEach.call(el.querySelectorAll('tr'), function (tr, i) {
    var c = tr.appendChild(document.createElement(i ? 'td' : 'th')), a;
    if (!i) return c.textContent = '<%: L.__("SUB_CATEGORIES") %>';
    a = c.appendChild(document.createElement('a')); a.textContent = '<%: L.__("SUB_CATEGORIES") %>';
    a.href = '<%= Url.Action("List", "SubCategory") %>?categoryID=' + rows[i - 1].nCategoryUID;
  });
});
</script>
<% ViewData["CheckForm"] = "add"; ViewData["CheckUrl"] = Url.Action("IsDuplicate"); ViewData["CheckFields"] = "name=Name&type=Type"; Html.RenderPartial("CheckName"); %>
<% } %>
</asp:Content>
