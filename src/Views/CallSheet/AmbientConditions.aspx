<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<table id="t"><tr><th>Sensor</th><th>Temperature</th><th>Humidity</th><th>AmbientTime</th></tr></table>
<p id="message"></p>
<script>
fetch('<%= Url.Action("getAmbConditionsGridData") %>', { method: 'POST', credentials: 'same-origin' }).then(function (r) { return r.json(); }).then(function (res) {
  if (res.msg) document.getElementById('message').textContent = res.msg;
  (res.records || res.data || (Array.isArray(res) ? res : [])).forEach(function (d) {
    var tr = document.getElementById('t').insertRow();
    [d.Sensor, d.Temperature, d.Humidity, d.AmbientTime].forEach(function (v) { tr.insertCell().textContent = v == null ? '' : v; });
  });
});
</script>
</asp:Content>
