<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% var asset = ((bravator.Controllers.AssetServiceViewModel)Model).Asset; %>
<p><a href="<%= Url.Action("Edit", "Asset", new { id = asset.nAssetUID }) %>"><%: asset.cBarcode %></a> <%: asset.cDescription %></p>
<% Html.RenderPartial("EditForm", ((bravator.Controllers.AssetServiceViewModel)Model).AssetService); %>
<p><label>cServiceName <input form="edit" name="cServiceName" value="<%: ((bravator.Controllers.AssetServiceViewModel)Model).ServiceType.cServiceName %>" /></label></p>
</asp:Content>
