<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ReportParameterModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<h1><%: Model.reportName %></h1>
<form id="params">
  <input type="hidden" name="nAlertParameterSheetUID" value="<%= Model.nAlertParameterSheetUID ?? Guid.Empty %>" />
  <input type="hidden" name="parameterFields" />
<% foreach (var p in Model.parameters ?? new List<bravator.Models.ReportParam>()) { %>
  <p><label><%: p.key %> <input class="param" data-key="<%: p.key %>" value="<%: p.value %>" /></label></p>
<% } %>
  <p><button type="submit"><%: L.__("SAVE") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var form = document.getElementById('params');
form.addEventListener('submit', function () {
  form.parameterFields.value = Array.from(form.querySelectorAll('.param')).map(function (i) { return i.getAttribute('data-key') + '|' + i.value; }).join(';');
}, true);
postForm(form, '<%= Url.Action("GetParameters", new { nAlertUID = Model.nAlertUID }) %>', [], function (res) { form.nAlertParameterSheetUID.value = res.message; });
</script>
</asp:Content>
