<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.CustomerRecallModel>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<h2><%: Model.Mode %></h2>
<form method="get" action="<%= Url.Action("CustomerRecallPrint", "Recall") %>">
<p><label>startDate <input type="date" name="startDate" value="<%= Model.StartDate.ToString("yyyy-MM-dd") %>" /></label>
<label>endDate <input type="date" name="endDate" value="<%= Model.EndDate.ToString("yyyy-MM-dd") %>" /></label>
<label>reportType <select name="reportType"><option>PDF</option><option>Excel</option></select></label></p>
<p><% foreach (var f in bravator.Models.NorbetraUser.CurrentUser.GetAssignedFacilities()) { %><label><input type="checkbox" name="nFacilityUID" value="<%= f.nFacilityUID %>" checked /> <%: f.cFacilityName %></label><br /><% } %></p>
<p><button type="submit">Print</button></p></form>
</asp:Content>
