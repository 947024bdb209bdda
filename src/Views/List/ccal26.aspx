<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplates_List: the manual templates, each linked to its edit page --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATES") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><a href="<%= Url.Action("ccal23") %>"><%: L.__("ADD") %></a></p>
<div id="records"></div>
<% Html.RenderPartial("Service"); %>
<script>
all("ManualTemplates?$filter=lDeleted eq 0&$orderby=cTemplateName").then(function (rows) {
  grid(rows.map(plain), document.getElementById('records'), 'nManualTemplateUID', '<%= Url.Action("ccal25") %>/');
});
</script>
</asp:Content>
