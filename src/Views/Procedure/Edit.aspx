<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Procedure>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var p = Model; var clone = new[] { "", "", "", "", "" };
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     clone = (p.mNotes + ")::()::()::()::(").Split(new[] { ")::(" }, StringSplitOptions.None);
     p = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Procedure>(clone[0], new bravator.Json.ExtJsonDateConverter()); } %>
<% if (p.nProcedureUID != Guid.Empty && (string)ViewContext.RouteData.Values["action"] != "Clone") { %><p><a href="<%= Url.Action("Clone", new { id = p.nProcedureUID, utcOffset = 0 }) %>">Clone</a></p><% } %>
<% Html.RenderPartial("EditForm", p); %>
<input type="hidden" form="edit" name="TypeProcedureDefaultsToClone" value="<%: clone[2] %>" />
<input type="hidden" form="edit" name="ProcedureStandardsToClone" value="<%: clone[3] %>" />
<input type="hidden" form="edit" name="ProcedurePartDefaultsToClone" value="<%: clone[4] %>" />
</asp:Content>
