<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><%
ViewData["Source"] = Url.Action("LoadData", "Grid");
ViewData["Params"] = "Context=FindCallsheet&limit=100&Filter=" + Url.Encode("[{\"Column\":\"cs.nAssetUID\",\"Operation\":\"=\",\"Value\":\"" + ViewData["nAssetUID"] + "\"}]");
ViewData["Edit"] = Url.Action("Edit", "CallSheet") + "/";
Html.RenderPartial("~/Views/Grid/Records.ascx"); %></asp:Content>
