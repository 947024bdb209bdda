<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="note"><p><textarea name="mNote" rows="10" cols="60"><%: Request["mNote"] %></textarea></p><p><button type="submit"><%: L.__("OK") %></button></p></form>
<script>
document.getElementById('note').onsubmit = function (ev) {
  ev.preventDefault();
  if (window.opener) window.opener.postMessage({ note: this.mNote.value }, location.origin);
  window.close();
};
</script>
</asp:Content>
