<%@ Application Inherits="ActivateYourGlutes.MvcApplication" Language="C#" %>
