<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%= Html.AntiForgeryToken() %>
<form class="act" data-action="Refresh"><label>tab <select name="tab"><option>deletedtab</option><option>duplicatestab</option><option>logtab</option></select></label>
  <label>tDelEndDate <input name="tDelEndDate" value="<%= DateTime.Today.ToString("yyyy-MM-dd") %>" /></label> <label>tLogStartDate <input name="tLogStartDate" value="<%= DateTime.Today.AddMonths(-1).ToString("yyyy-MM-dd") %>" /></label> <button>Refresh</button></form>
<form class="act" data-action="ProcessDeleted"><button>ProcessDeleted</button></form>
<form class="act" data-action="ProcessDuplicates"><button>ProcessDuplicates</button></form>
<form class="act" data-action="UpdateContext"><label>tableName <input name="tableName" /></label> <button>UpdateContext</button></form>
<form class="act" data-action="ProcessReduce"><label>table <input name="table" /></label> <label>startDate <input name="startDate" /></label> <label>endDate <input name="endDate" /></label> <button>ProcessReduce</button></form>
<form class="act" data-action="ReduceGridFilter"><label>tStartDate <input name="tStartDate" /></label> <label>tEndDate <input name="tEndDate" /></label> <button>ReduceGridFilter</button></form>
<form action="<%= Url.Action("ViewLogFile") %>"><label>id <input name="id" /></label> <button>ViewLogFile</button></form>
<p><a href="<%= Url.Action("RecordSelection") %>">RecordSelection</a> <a href="<%= Url.Action("Config") %>">Config</a></p>
<% Html.RenderPartial("Actions"); %>
<% ViewData["NestedGridContext"] = "DupsWIP-Band1"; ViewData["PluginName"] = "nestedDupsWip"; Html.RenderPartial("~/Views/Grid/NestedGridPlugin.ascx"); %>
</asp:Content>
