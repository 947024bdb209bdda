<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.EstimateItem>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<p><a href="<%= Url.Action("Edit", "Quote", new { id = Model.nEstimateUID }) %>"><%: L.__("QUOTE") %></a></p></asp:Content>
