<%@ Page Language="C#" Inherits="Obrotro.Dmc.WebUI.LogOn" %>
<!DOCTYPE html>
<html>
<head id="Head" runat="server">
    <title><asp:Literal ID="SiteTitle" runat="server" /></title>
</head>
<body>
    <form id="LogOnForm" runat="server">
        <asp:Panel ID="SslWarning" runat="server" Visible="false"><asp:Label ID="SslWarningText" runat="server" /></asp:Panel>
        <asp:Panel ID="CompatibilityViewModeWarning" runat="server" Visible="false"><asp:Label ID="CompatibilityViewModeWarningText" runat="server" /></asp:Panel>
        <asp:Panel ID="IncompatibleBrowserWarning" runat="server" Visible="false"><asp:Label ID="IncompatibleBrowserWarningText" runat="server" /></asp:Panel>
        <asp:Panel ID="Failure" runat="server" Visible="false"><asp:Label ID="FailureText" runat="server" /></asp:Panel>
        <asp:Table ID="LogOnContainer" runat="server">
            <asp:TableRow>
                <asp:TableCell><asp:Label ID="UserNameLabel" runat="server" AssociatedControlID="UserName" /></asp:TableCell>
                <asp:TableCell><asp:TextBox ID="UserName" runat="server" /></asp:TableCell>
            </asp:TableRow>
            <asp:TableRow>
                <asp:TableCell><asp:Label ID="PasswordLabel" runat="server" AssociatedControlID="Password" /></asp:TableCell>
                <asp:TableCell><asp:TextBox ID="Password" runat="server" TextMode="Password" /></asp:TableCell>
            </asp:TableRow>
            <asp:TableRow>
                <asp:TableCell><asp:Label ID="DomainLabel" runat="server" AssociatedControlID="Domain" /></asp:TableCell>
                <asp:TableCell><asp:TextBox ID="Domain" runat="server" /></asp:TableCell>
            </asp:TableRow>
            <asp:TableRow>
                <asp:TableCell ColumnSpan="2"><asp:Button ID="Submit" runat="server" OnClick="Submit_Click" /></asp:TableCell>
            </asp:TableRow>
        </asp:Table>
        <input type="hidden" id="uDate" name="uDate" />
    </form>
</body>
</html>
