<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.AssetEditModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var a = Model.Asset; string services = "", files = "";
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     var src = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Asset>(a.mNotes, new bravator.Json.ExtJsonDateConverter());
     src.cID = src.cBarcode = a.cID; services = a.mWarrantyInfo;
     var i = (a.mUncertaintyNotes ?? "").IndexOf(")::("); if (i >= 0) files = a.mUncertaintyNotes.Substring(i + 4);
     a = src; } %>
<% if (Model.Type != null) { %><p>Type: <%: Model.Type.cModelNumber %> <%: Model.Type.cDescription %></p><% } %>
<% if (a.nAssetUID != Guid.Empty) { %><p>
<a href="<%= Url.Action("OpenWorkOrder", new { nAssetUID = a.nAssetUID }) %>">OpenWorkOrder</a>
<a href="<%= Url.Action("CombineWorkOrders", new { id = a.nAssetUID }) %>">CombineWorkOrders</a>
<a href="<%= Url.Action("ListRelationships", new { id = a.nAssetUID }) %>">ListRelationships</a>
<a href="<%= Url.Action("Clone", new { id = a.nAssetUID, utcOffset = 0 }) %>">Clone</a></p><% } %>
<% Html.RenderPartial("EditForm", a); %>
<input type="hidden" form="edit" name="AssetServicesToClone" value="<%: services %>" />
<input type="hidden" form="edit" name="AssetFilesToClone" value="<%: files %>" />
</asp:Content>
