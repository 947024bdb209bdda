<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><% Guid facility, user; Guid.TryParse(Request["nFacilityUID"], out facility); Guid.TryParse(Request["nUserUID"], out user);
   Html.RenderPartial("EditForm", new bravator.Models.FacilityUserLink { nFacilityUID = facility, nUserUID = user }); %></asp:Content>
