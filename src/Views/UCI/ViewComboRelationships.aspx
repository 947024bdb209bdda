<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h1><%: ViewBag.cModel %>.<%: ViewBag.cField %></h1>
<pre id="links"></pre>
<script>
fetch('<%= Url.Action("GetUCIComboRelationship", new { model = ViewBag.cModel, field = ViewBag.cField }) %>', { credentials: 'same-origin' })
  .then(function (r) { return r.json(); }).then(function (res) { document.getElementById('links').textContent = JSON.stringify(res, null, 1); });
</script>
</asp:Content>
