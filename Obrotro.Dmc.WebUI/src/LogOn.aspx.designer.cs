namespace Obrotro.Dmc.WebUI
{
    public partial class LogOn
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head;

        protected global::System.Web.UI.WebControls.Literal SiteTitle;

        protected global::System.Web.UI.HtmlControls.HtmlForm LogOnForm;

        protected global::System.Web.UI.WebControls.Table LogOnContainer;

        protected global::System.Web.UI.WebControls.Panel Failure;

        protected global::System.Web.UI.WebControls.Label FailureText;

        protected global::System.Web.UI.WebControls.Panel SslWarning;

        protected global::System.Web.UI.WebControls.Label SslWarningText;

        protected global::System.Web.UI.WebControls.Panel CompatibilityViewModeWarning;

        protected global::System.Web.UI.WebControls.Label CompatibilityViewModeWarningText;

        protected global::System.Web.UI.WebControls.Panel IncompatibleBrowserWarning;

        protected global::System.Web.UI.WebControls.Label IncompatibleBrowserWarningText;

        protected global::System.Web.UI.WebControls.Label UserNameLabel;

        protected global::System.Web.UI.WebControls.TextBox UserName;

        protected global::System.Web.UI.WebControls.Label PasswordLabel;

        protected global::System.Web.UI.WebControls.TextBox Password;

        protected global::System.Web.UI.WebControls.Label DomainLabel;

        protected global::System.Web.UI.WebControls.TextBox Domain;

        protected global::System.Web.UI.WebControls.Button Submit;
    }
}
