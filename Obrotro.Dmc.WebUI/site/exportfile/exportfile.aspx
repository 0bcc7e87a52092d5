<%@ Page Language="C#" Inherits="ExportFile.RemoteAssist" %>
