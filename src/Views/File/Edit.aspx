<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.File>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% if (Model.nFileUID != Guid.Empty) { %><p><a href="<%= Url.Action("Open", new { id = Model.nFileUID }) %>">Open</a></p><% } %>
<p><label>iFile <input type="file" form="edit" name="iFile" onchange="var n = document.querySelector('#edit [name=cFileName]'); if (!n.value && this.files.length) n.value = this.files[0].name;" /></label></p>
<% Html.RenderPartial("EditForm", Model); %>
</asp:Content>
