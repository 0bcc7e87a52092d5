<%@ Page Language="C#" Inherits="Obrotro.Dmc.WebUI.ErrorPage" %>
<!DOCTYPE html>
<html>
<head><title>Error</title></head>
<body>
    <form id="ErrorForm" runat="server">
        <asp:Label ID="error_label" runat="server" />
    </form>
</body>
</html>
