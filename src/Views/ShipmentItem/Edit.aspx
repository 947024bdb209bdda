<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.ShipmentItem>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<p><a href="<%= Url.Action("Edit", "Shipment", new { id = Model.nShipmentUID }) %>"><%: L.__("SHIPMENT") %></a></p>
<% if (Model.nShipmentItemUID != Guid.Empty) { %><form id="remove"><button type="submit"><%: L.__("DELETE") %></button></form>
<script>if (document.getElementById('delete')) document.getElementById('delete').remove();
postForm(document.getElementById('remove'), '<%= Url.Action("Delete", new { id = Model.nShipmentItemUID }) %>', [], function () { location.href = '<%= Url.Action("Edit", "Shipment", new { id = Model.nShipmentUID }) %>'; });</script><% } %>
</asp:Content>
