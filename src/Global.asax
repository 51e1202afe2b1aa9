<%@ Application Codebehind="Global.asax.cs" Inherits="webapiforelevator.WebApiApplication" Language="C#" %>
