<%@ Page Language="C#" Inherits="Obrotro.Dmc.WebUI.UserLogOff" %>
