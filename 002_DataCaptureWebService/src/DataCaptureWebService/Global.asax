<%@ Application Codebehind="Global.asax.cs" Inherits="DataCaptureWebService.Global" Language="C#" %>
