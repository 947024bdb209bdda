<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model ?? new bravator.Models.Invoice()); %>
<input type="hidden" form="edit" name="InvoiceItems" value="[]" />
</asp:Content>
