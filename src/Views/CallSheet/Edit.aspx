<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.vw_CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var id = Model.nCallSheetUID; var isNew = id == Guid.Empty; %>
<% if (!isNew) { %>
<p><%: Model.cCallSheetNumber %> | <%: Model.cBarcode %> <%: Model.cManufacturer %> <%: Model.cModelNumber %> <%: Model.cDescription %> SN <%: Model.cSerialNumber %> | <%: Model.cFacilityName %> | <%: ViewData["AttributesName"] %></p>
<p><a href="<%= Url.Action("Edit", "Asset", new { id = Model.nAssetUID }) %>">Asset</a>
<a href="<%= Url.Action("ViewStickerNote", new { id }) %>">ViewStickerNote</a>
<a href="<%= Url.Action("Batch", new { masterUID = id }) %>">Batch</a>
<% if (Model.IsClosed) { %><button id="unlock">Unlock</button><% } %></p>
<% } %>
<% Html.RenderPartial("EditForm", isNew ? new bravator.Models.CallSheet() : bravator.Models.CallSheet.Retrieve(id)); %>
<input type="hidden" form="edit" name="revisionAnswer" value="no" />
<input type="hidden" form="edit" name="isUnlockedFlag" value="<%= Session["isUnlocked"] != null ? "true" : "false" %>" />
<% if (!isNew && Model.IsClosed) { %><script>
document.getElementById('unlock').onclick = function () {
  var body = new URLSearchParams({ __RequestVerificationToken: document.querySelector('[name=__RequestVerificationToken]').value });
  fetch('<%= Url.Action("Unlock", new { id }) %>', { method: 'POST', body: body, credentials: 'same-origin' }).then(function (r) { return r.json(); })
    .then(function (res) { if (res.success) document.querySelector('[name=isUnlockedFlag]').value = 'true'; document.getElementById('message').textContent = res.message; });
};</script><% } %>
</asp:Content>
