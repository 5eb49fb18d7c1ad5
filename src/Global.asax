<%@ Application Codebehind="Global.asax.cs" Inherits="fViews.MvcApplication" Language="C#" %>
