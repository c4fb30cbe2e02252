<%@ Application Inherits="MobileDashboard.MvcApplication" Language="C#" %>
