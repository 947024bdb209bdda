<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.TypeProcedureDefault>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><p><a href="<%= Url.Action("Edit", "Type", new { id = Model.nTypeUID }) %>">Type</a></p>
<% Html.RenderPartial("EditForm", Model); %></asp:Content>
