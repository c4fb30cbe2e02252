<%@ Application Inherits="VelreLor.DppApi.WebApiApplication" Language="C#" %>
