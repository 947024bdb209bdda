<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<System.Collections.Generic.List<Fluke.Calibration.DataTransfer.DynamicField>>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<% foreach (var f in Model.OrderBy(x => x.DisplayOrder)) { %>
<p><label><%: f.Label %> <input name="<%: f.Model + "." + f.Key %>" value="<%: HttpUtility.UrlDecode(f.Value ?? "") %>"<%= f.ReadOnly ? " readonly" : "" %><%= f.IsRequired ? " required" : "" %> /></label></p>
<% } %>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var f = document.getElementById('f'), vals = {};
f.oninput = function () {
  Array.from(f.elements).forEach(function (el) { if (el.name && el.name.indexOf('.') > 0) vals[el.name] = el.value; });
  var q = new URLSearchParams(location.search); q.set('vals', JSON.stringify(vals));
  postForm(f, location.pathname + '?' + q);
};
f.oninput();
</script>
</asp:Content>
