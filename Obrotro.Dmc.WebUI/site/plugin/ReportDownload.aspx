<%@ Page Language="C#" %>
<%@ Import Namespace="System.Reflection" %>
<script runat="server">
    // Sends the HDX system report kept under ?id=<guid> as an XML download. The HDX plug-in is
    // loaded by the service from the Plugin folder (not bin), so its ReportHelper is taken from
    // the assembly already loaded in this application, the one whose report cache holds the report.
    protected void Page_Load(object sender, EventArgs e)
    {
        Type helper = null;
        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            if (assembly.GetName().Name == "Obrotro.Dmc.Hdx")
            {
                helper = assembly.GetType("Obrotro.Dmc.Hdx.ReportHelper");
                break;
            }
        }

        string report = null;
        try
        {
            if (helper != null && !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                report = (string)helper.GetMethod("GetReport").Invoke(null, new object[] { Request.QueryString["id"] });
            }
        }
        catch (TargetInvocationException ex)
        {
            // An unknown, malformed or already downloaded id.
            helper.GetMethod("RecordError").Invoke(null, new object[] { ex.InnerException ?? ex, "HDX system report download failed" });
        }

        Response.Clear();
        if (report == null)
        {
            Response.StatusCode = 404;
            Response.ContentType = "text/plain";
            Response.Write("The report is not available.");
        }
        else
        {
            Response.ContentType = "text/xml";
            Response.AddHeader("Content-Disposition", "attachment; filename=HdxSystemReport.xml");
            Response.Write(report);
        }
    }
</script>
