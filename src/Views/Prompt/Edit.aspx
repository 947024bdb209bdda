<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Html.RenderPartial("EditForm", Model); %>
<input type="hidden" form="edit" name="promptUID" value="<%: ((Prompt)Model).nPromptUID %>" />
</asp:Content>
