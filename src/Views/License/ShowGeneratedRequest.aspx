<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server"><%: L.__("LICENSE_REQUEST") %></asp:Content>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p><%: L.__("SEND_LICENSE_REQUEST_TO") %> <%: ViewData["email"] %></p>
<pre id="request"><%: ((string)ViewData["request"] ?? string.Empty).Replace("\\r", "\r").Replace("\\n", "\n") %></pre>
</asp:Content>
