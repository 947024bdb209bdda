<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", ((bravator.Controllers.AssetServiceViewModel)Model).AssetService); %>
<p><label>cServiceName <input form="edit" name="cServiceName" value="<%: ((bravator.Controllers.AssetServiceViewModel)Model).ServiceType.cServiceName %>" /></label></p>
</asp:Content>
