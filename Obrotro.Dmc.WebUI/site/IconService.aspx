<%@ Page Language="C#" %>
<%@ Import Namespace="Obrotro.Dmc.WebService" %>
<script runat="server">
    // Sends the icon an IconUrl of the service names, fetched through the service's icon
    // operations (which check the log-on session but not the request token, so an <img> can
    // load them):
    //   ?iconId=&siteId=                                 broker icon of a published application
    //   ?siteId=&machineId=&sessionId=&applicationId=    running application on a site's machine
    //   ?farmId=&machineId=&sessionId=&browserName=      farm published application
    //   ?farmId=&machineId=&sessionId=&applicationId=    running application on a farm server
    // A missing icon is answered 404.
    protected void Page_Load(object sender, EventArgs e)
    {
        ConsoleService service = new ConsoleService();
        string farmId = Request.QueryString["farmId"];
        string siteId = Request.QueryString["siteId"];
        string machineId = Request.QueryString["machineId"];
        string sessionId = Request.QueryString["sessionId"];
        string applicationId = Request.QueryString["applicationId"];

        byte[] icon;
        if (!string.IsNullOrEmpty(farmId))
        {
            string browserName = Request.QueryString["browserName"];
            icon = browserName != null
                ? service.GetIMAApplicationIcon(farmId, browserName)
                : service.GetIMATaskManagerIcon(farmId, machineId, sessionId, applicationId);
        }
        else if (Request.QueryString["iconId"] != null)
        {
            icon = service.GetRdsApplicationIcon(siteId, int.Parse(Request.QueryString["iconId"], System.Globalization.CultureInfo.InvariantCulture));
        }
        else
        {
            icon = service.GetApplicationIcon(siteId, machineId, sessionId, applicationId);
        }

        Response.Clear();
        if (icon == null || icon.Length == 0)
        {
            Response.StatusCode = 404;
        }
        else
        {
            Response.ContentType = "image/x-icon";
            Response.BinaryWrite(icon);
        }

        Response.End();
    }
</script>
