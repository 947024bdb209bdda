<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.QuotePartModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var item = Model.QuoteDefault; var isNew = item.nEstimateItemUID == Guid.Empty; %>
<p>Part: <%: Model.Part.cPartNumber %> <%: Model.Part.cDescription %></p>
<% Html.RenderPartial("EditForm", item); %>
<script>postForm(document.getElementById('edit'), '<%= isNew ? Url.Action("Create") : Url.Action("Edit", new { id = item.nEstimateItemUID }) %>', [], function () {
  location.href = '<%= Url.Action("Edit", "Quote", new { id = item.nEstimateUID }) %>';
});
var edit = document.getElementById('edit');
edit.oninput = function () { edit.nTotal.value = (edit.nCost.value * edit.nQuantity.value).toFixed(2); };
if (!edit.nTotal.value) edit.oninput();</script>
</asp:Content>
