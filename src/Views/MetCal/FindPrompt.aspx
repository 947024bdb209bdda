<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %><div id="records"></div>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
var type = '<%: ViewData["PromptType"] %>';
fetch('<%= Url.Action("List", "Remote") %>', { method: 'POST', credentials: 'same-origin', body: new URLSearchParams({ type: 'Prompt', pageSize: 1000, __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value }) })
  .then(function (r) { return r.json(); }).then(function (res) {
    grid(res.results.filter(function (p) { return !type || p.PromptTypeDisplay == type || p.nPromptTypeUID == type; }), document.getElementById('records'), 'nPromptUID', '<%= Url.Action("Edit", "Prompt") %>/');
  });
</script>
</asp:Content>
