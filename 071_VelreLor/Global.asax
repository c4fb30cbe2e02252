<%@ Application Inherits="VelreLor.Mobile.WebAPI.MvcApplication" Language="C#" %>
