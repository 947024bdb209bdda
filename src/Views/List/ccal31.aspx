<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ManualTemplateRows_List: the rows of the manual template of the address's key, each linked to its edit page --%>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("MANUAL_TEMPLATE_ROWS") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var key = ViewContext.RouteData.Values["id"]; %>
<p><a href="<%= Url.Action("ccal27", new { id = key }) %>"><%: L.__("ADD") %></a>
  <a href="<%= Url.Action("ccal25", new { id = key }) %>"><%: L.__("MANUAL_TEMPLATES") %></a></p>
<div id="records"></div>
<% Html.RenderPartial("Service"); %>
<script>
all("ManualTemplateRows?$filter=nManualTemplateUID eq guid'" + id + "' and lDeleted eq 0&$orderby=nOrdinal").then(function (rows) {
  grid(rows.map(plain), document.getElementById('records'), 'nManualTemplateRowUID', '<%= Url.Action("ccal30") %>/');
});
</script>
</asp:Content>
