<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<script>
// The token is made by the server: it is shown, not posted; a new one stays on the page in the message.
document.querySelector('#edit [name=cToken]').disabled = true;
postForm(document.getElementById('edit'), location.href, []);
</script>
</asp:Content>
