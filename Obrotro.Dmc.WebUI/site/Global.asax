<%@ Application Language="C#" Inherits="Obrotro.Dmc.WebService.Global" %>
