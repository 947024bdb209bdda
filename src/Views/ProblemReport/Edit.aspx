<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); var pr = (bravator.Models.ProblemReport)Model; %>
<% if (pr.lLocked != 0) { %><form id="unlock"><input type="hidden" name="nProblemReportUID" value="<%= pr.nProblemReportsUID %>" /><button type="submit">Unlock</button></form>
<script>postForm(document.getElementById('unlock'), '<%= Url.Action("Unlock") %>', [], function () { location.reload(); });</script><% } %></asp:Content>
