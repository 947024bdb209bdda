<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: ViewBag.ReportName %></h1>
<% var src = Url.Content("~/Crystal/RenderReport") + "?id=" + Url.Encode((string)ViewBag.ReportName) + "&reportType=" + Url.Encode(Request.QueryString["reportType"]);
   var i = 0; foreach (var p in (Session["reportParameters" + (string)ViewBag.ReportName] as Dictionary<string, string>) ?? new Dictionary<string, string>()) {
     src += "&parameters[" + i + "].Key=" + Url.Encode(p.Key) + "&parameters[" + i++ + "].Value=" + Url.Encode(p.Value); } %>
<%= Html.AntiForgeryToken() %>
<p><a id="preview" href="<%= src %>"><%: L.__("PREVIEW") %></a></p>
<iframe id="report" width="100%" height="600"></iframe>
<script>
function render() {
  var body = new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
  return fetch('<%= Url.Content("~/Crystal/InitialReportRender") %>', { method: 'POST', body: body, credentials: 'same-origin' });
}
var link = document.getElementById('preview');
render().then(function () { document.getElementById('report').src = link.href; });
link.onclick = function (ev) { ev.preventDefault(); render().then(function () { location.href = link.href; }); };
</script>
</asp:Content>
