<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AssetEditModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% if (Model.Type != null) { %><p>Type: <%: Model.Type.cModelNumber %> <%: Model.Type.cDescription %></p><% } %>
<% Html.RenderPartial("EditForm", Model.Asset); %>
</asp:Content>
