<%@ Page Language="C#" Inherits="Obrotro.Dmc.WebUI.UserLogOff" %>
<% PerformServiceLogOff(); Response.Redirect("LogOn.aspx"); %>
