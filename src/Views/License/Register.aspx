<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("REGISTER_LICENSE") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var server = (Server)ViewData["Server"] ?? new Server(); %>
<%= Html.AntiForgeryToken() %>
<form id="register">
  <p><label><%: L.__("COMPANY_NAME") %> <input name="CompanyName" value="<%: server.cCompanyName %>" /></label></p>
  <p><label><%: L.__("MAILING_ADDRESS") %> <input name="MailingAddress" value="<%: server.cMailingAddress %>" /></label></p>
  <p><label><%: L.__("ZIP") %> <input name="Zip" value="<%: server.cZip %>" /></label></p>
  <p><label><%: L.__("COUNTRY") %> <input name="Country" value="<%: server.cCountry %>" /></label></p>
  <p><label><%: L.__("CONTACT_NAME") %> <input name="ContactName" value="<%: server.cContactName %>" /></label></p>
  <p><label><%: L.__("TELEPHONE") %> <input name="Telephone" value="<%: server.cTelephone %>" /></label></p>
  <p><label><%: L.__("PRODUCT_CODES") %> <input name="ProductCodes" value="<%: server.mProductCodes %>" /></label></p>
  <p><label><%: L.__("GOLD_NUMBER") %> <input name="GoldNumber" value="<%: server.cExportAction %>" /></label></p>
  <p><button type="submit"><%: L.__("GENERATE_REQUEST") %></button></p>
</form>
<p id="message"></p>
<script src="<%= Url.Content("~/Scripts/forms.js") %>"></script>
<script>
postForm(document.getElementById('register'), '<%= Url.Action("GenerateRequest") %>', [],
  function (res) { location.href = '<%= Url.Action("ShowGeneratedRequest") %>/' + res.code; });
</script>
</asp:Content>
