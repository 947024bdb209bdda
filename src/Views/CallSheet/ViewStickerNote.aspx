<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<form id="f"><%= Html.AntiForgeryToken() %>
<p><%: Model.cCallSheetNumber %></p>
<p><textarea name="mStickerNotes" rows="6" cols="60"><%: Model.mStickerNotes %></textarea></p>
<p><button type="submit"><%: L.__("SAVE") %></button></p></form>
<p id="message"></p><script src="<%= Url.Content("~/Scripts/forms.js") %>"></script><script>postForm(document.getElementById('f'));</script>
</asp:Content>
