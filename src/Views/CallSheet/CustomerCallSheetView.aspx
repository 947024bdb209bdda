<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<bravator.Models.vw_CallSheet>" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server"><table>
<% foreach (var p in Model.GetType().GetProperties().Where(p => p.IsDefined(typeof(System.Data.Linq.Mapping.ColumnAttribute), false) && !p.Name.EndsWith("UID"))) { %>
<tr><th><%: p.Name %></th><td><%: p.GetValue(Model, null) %></td></tr><% } %>
</table></asp:Content>
