namespace Obrotro.Dmc.WebUI
{
    public partial class ErrorPage
    {
        protected global::System.Web.UI.WebControls.Label error_label;
    }
}
