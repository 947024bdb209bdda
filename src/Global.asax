<%@ Application Inherits="bravator.MvcApplication" Language="C#" %>
