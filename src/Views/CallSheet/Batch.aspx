<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.BatchCallSheetModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<input type="hidden" name="nMasterCallSheetUID" value="<%= Model.nMasterCallSheetUID %>" />
<p>Work orders:</p>
<% foreach (var id in Model.nCallSheetUIDS) { var cs = bravator.Models.CallSheet.Retrieve(id); if (cs == null) continue; %>
<label><input type="checkbox" name="cids" value="<%= id %>" checked /> <%: cs.cCallSheetNumber %><%= id == Model.nMasterCallSheetUID ? " (master)" : "" %></label><br />
<% } %>
<p>Fields to copy:</p>
<% foreach (var p in typeof(bravator.Models.CallSheet).GetProperties().Where(p => p.IsDefined(typeof(System.Data.Linq.Mapping.ColumnAttribute), false) && p.CanWrite)) { %>
<label><input type="checkbox" name="toCopy" value="<%= p.Name %>" /> <%= p.Name %></label>
<% } %>
<p><% foreach (var o in new[] { "lCopyLogNotes", "lCopyLabor", "lCopyStandards", "lCopyAccreditations", "lAddMasterLogNotes", "lAddChildLogNotes" }) { %>
<label><input type="checkbox" name="<%= o %>" value="1" /> <%= o %></label><% } %>
<label><input type="checkbox" name="processAttributes" value="true" /> processAttributes</label>
<input type="hidden" name="clearSignatures" value="true" /></p>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script><script>postForm(document.getElementById('f'));</script>
</asp:Content>
