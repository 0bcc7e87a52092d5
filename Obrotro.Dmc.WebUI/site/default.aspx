<%@ Page Language="C#" %>
<%@ Import Namespace="Obrotro.Dmc.WebService" %>
<script runat="server">
    // The page the log-on goes on to (FormsAuthentication.DefaultUrl): who is logged on and the
    // log-off link. The administrator is named as the service names him (DOMAIN\user, the log-on
    // session's AdminName); once that session has ended, by the forms authentication's name.
    protected string AdminName
    {
        get
        {
            LogOnSession session = LogOnSessionFactory.Instance.TryGetCurrent();
            return session != null ? session.AdminName : User.Identity.Name;
        }
    }
</script>
<!DOCTYPE html>
<html>
<head><title>Desktop Management Console</title></head>
<body>
    <span id="AdminName"><%= Server.HtmlEncode(AdminName) %></span>
    <a href="LogOff.aspx">Log off</a>
</body>
</html>
