<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.Part>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<% var p = Model; string files = "";
   if ((string)ViewContext.RouteData.Values["action"] == "Clone") {
     var notes = p.mNotes.Split(new[] { ")::(" }, StringSplitOptions.None); files = notes.Length > 2 ? notes[2] : "";
     p = Newtonsoft.Json.JsonConvert.DeserializeObject<bravator.Models.Part>(notes[0], new bravator.Json.ExtJsonDateConverter()); } %>
<% if (p.nPartUID != Guid.Empty) { %><p><a href="<%= Url.Action("Clone", new { id = p.nPartUID }) %>">Clone</a></p><% } %>
<% Html.RenderPartial("EditForm", p); %>
<input type="hidden" form="edit" name="PartFilesToClone" value="<%: files %>" />
</asp:Content>
