<%@ Application Codebehind="Global.asax.cs" Inherits="EADProject.MvcApplication" Language="C#" %>
