/*
 * Drives the log-on page, using the culture from the request's Accept-Language header. Page_Init
 * picks the culture and resource manager, and every later handler reads them, so Init must run
 * first. Page_Load fills localized labels, shows browser and SSL warnings, and shows a failure
 * message when the query string carries a session flag. Submit_Click builds a checked,
 * locale-tagged return URL and calls the console service through LogOnUser. On success it sets the
 * forms-auth cookie and redirects. The static UpdateLocale and GetRequestCulture are also called
 * by DmcHttpModule and ErrorPage.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.Security;

using Obrotro.Dmc.Common.Utilities;
using System.ServiceModel;

using Obrotro.Dmc.Resources.WebUI;
using Obrotro.Dmc.WebService;

using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Dmc.WebUI
{
    /// <summary>
    /// Partial LogOn page.
    /// </summary>
    public partial class LogOn : System.Web.UI.Page
    {
        /// <summary>
        /// Request culture set in Page_Init; used for every resource lookup and passed as the
        /// log-on locale.
        /// </summary>
        private CultureInfo culture;

        /// <summary>
        /// Reads the DmcLogOn.Properties.LocalizedText resources from the LocalizedText assembly;
        /// all page text comes from here.
        /// </summary>
        private ResourceManager resourceManager;

        /// <summary>
        /// Page Init event handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">Event args.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
                resourceManager = new ResourceManager("DmcLogOn.Properties.LocalizedText", typeof(LocalizedText).Assembly);
                culture = LogOn.GetRequestCulture(Request);
        }

        /// <summary>
        /// Page Load event handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">Event args.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
                Submit.Text = resourceManager.GetString("SubmitButtonName", culture);
                UserNameLabel.Text = resourceManager.GetString("UserLabel", culture);
                PasswordLabel.Text = resourceManager.GetString("PasswordLabel", culture);
                DomainLabel.Text = resourceManager.GetString("DomainLabel", culture);
                //
                // Browser recommendation (like UI.EnableSslCheck) messages
                //
                SslWarningText.Text = resourceManager.GetString("SslWarningText", culture);
                CompatibilityViewModeWarningText.Text = resourceManager.GetString("CompatibilityViewModeWarningText", culture);
                IncompatibleBrowserWarningText.Text = resourceManager.GetString("IncompatibleBrowserWarningText", culture);
                
                SiteTitle.Text = resourceManager.GetString("SiteTitle", culture);
                
                // Check for browser compatibility
                this.SetWarningMessagesVisibility();

                // Each flag overwrites FailureText, so if several are present the last checked
                // wins: sessionLost over systemUnavailable over sessionTimeout.
                bool error = false;
                if (!string.IsNullOrEmpty(Request["sessionTimeout"]))
                {
                    FailureText.Text = resourceManager.GetString("SessionTimeout", culture);
                    error = true;
                }
                if (!string.IsNullOrEmpty(Request["systemUnavailable"]))
                {
                    FailureText.Text = resourceManager.GetString("SessionUnavailable", culture);
                    error = true;
                }
                if (!string.IsNullOrEmpty(Request["sessionLost"]))
                {
                    FailureText.Text = resourceManager.GetString("SessionLost", culture);
                    error = true;
                }

                // The failure panel is only made visible here, so with no flag it keeps its markup
                // default.
                if (error)
                {
                    Failure.Visible = true;
                }
        }

        /// <summary>
        /// Submit button click handler.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">Event args.</param>
        protected void Submit_Click(object sender, EventArgs e)
        {
                string userName = UserName.Text;
                string password = Password.Text;
                string domain = Domain.Text;
                // Default failure text; LogOnUser replaces it through its ref parameter whenever
                // the service call throws.
                string failureReason = resourceManager.GetString("ErrorMessage", culture);
                // UTC offset stays "0" unless the form posts uDate, and is passed on as an
                // unparsed string.
                string offset = "0";
                string returnUrl = FormsAuthentication.DefaultUrl;
                if (!string.IsNullOrEmpty(Request["uDate"]))
                {
                    offset = Server.HtmlDecode(Request["uDate"]);
                }

                // The pageAnchor fragment is appended before Sanitize so the combined string is
                // checked as one URL.
                if (!string.IsNullOrEmpty(Request["ReturnUrl"]))
                {
                    returnUrl = Request["ReturnUrl"];
                    if (!string.IsNullOrEmpty(Request["pageAnchor"]))
                    {
                        returnUrl += Server.HtmlDecode(Request["pageAnchor"]);
                    }
                    returnUrl = Sanitize(Request, returnUrl);
                }

                //
                // Update locale on the query
                //
                returnUrl = UpdateLocale(Request, returnUrl, culture.Name);

                //
                // Use accept-userlanguage, so its user friendly in allowing any culture on user requests.
                //
                string locale = culture.Name;

                // Success means the service LogOn call returned without throwing.
                if (LogOnUser(userName, password, domain, locale, offset, ref failureReason))
                {
                    FormsAuthentication.SetAuthCookie(userName, false);
                    if (Request.IsSecureConnection)
                    {
                        // Both session cookies get the Secure flag only when the request came over
                        // HTTPS.
                        Response.Cookies["DESKTOPDIRECTORAUTH"].Secure = true;
                        Response.Cookies["DESKTOPDIRECTORSESSION"].Secure = true;
                    }
                    Response.Redirect(returnUrl);
                }
                else
                {
                    FailureText.Text = failureReason;
                    // On a failed submit the panel shows only on postback; a non-postback call
                    // hides it.
                    if (IsPostBack)
                    {
                        Failure.Visible = true;
                    }
                    else
                    {
                        Failure.Visible = false;
                    }
                }
        }

        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        private static string Sanitize(HttpRequest request, string url)
        {
            // Any control character or backslash rejects the whole URL and yields the default URL.
            foreach (char c in url)
            {
                if (char.IsControl(c) || c == '\\')
                {
                    return FormsAuthentication.DefaultUrl;
                }
            }

            // Protocol-relative URLs such as "//host/path" point at another host, so they are
            // rejected before parsing.
            if (url.TrimStart().StartsWith("//", StringComparison.Ordinal))
            {
                return FormsAuthentication.DefaultUrl;
            }

            Uri uri;
            if (Uri.TryCreate(request.Url, url, out uri) &&
                string.Equals(request.Url.Host, uri.Host, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }

            return FormsAuthentication.DefaultUrl;
        }

        /// <summary>
        /// Swaps hyphens for underscores (en-GB becomes en_GB). If the request already has a locale
        /// parameter, the text "locale=&lt;old value&gt;" in url is replaced and url is unchanged
        /// when that exact text is absent. Otherwise it appends the parameter, as "/a.html" to
        /// "/a.html?locale=en_US" or "/a.html?x=1" to "/a.html?x=1&amp;locale=en_US".
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        internal static string UpdateLocale(HttpRequest request, string url, string locale)
        {
            //
            // Locale name can be like en-US, en-GB etc. But we need to use underscore instead of hyphen.
            //
            locale = locale.Replace("-", "_");
            
            if ((request["locale"] != null) && (request["locale"].Length > 0))
            {
                url = url.Replace("locale=" + request["locale"], "locale=" + locale);
            }
            else
            {
                string ampersand = url.Contains("?") ? "&" : "?";
                url = url + ampersand + "locale=" + locale;
            }

            return url;
        }

        /// <summary>
        /// Uses the first non-empty entry of UserLanguages, or "en" when the header is missing or
        /// all entries are empty.
        /// </summary>
        internal static CultureInfo GetRequestCulture(HttpRequest request)
        {
            string acceptLanguage = "en";
            string[] userLanguages = request.UserLanguages;
            if (userLanguages != null)
            {
                foreach (string userLang in userLanguages)
                {
                    if (!string.IsNullOrEmpty(userLang))
                    {
                        acceptLanguage = userLang;
                        break;
                    }
                }
            }

            CultureInfo uiCulture;
            try
            {
                // CreateSpecificCulture turns a neutral name into a specific one, so "en" gives
                // en-US.
                uiCulture = CultureInfo.CreateSpecificCulture(acceptLanguage);
            }
            catch (ArgumentException e)
            {
                // An unknown or malformed name throws ArgumentException (CultureNotFoundException
                // derives from it); the culture then falls back to en-US.
                Log.TraceErr("Argument exception {0}", e.Message);
                        
                acceptLanguage = "en";
                uiCulture = CultureInfo.CreateSpecificCulture(acceptLanguage);
            }

            return uiCulture;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "5#")]
        private bool LogOnUser(string userName, string password, string domain, string locale, string utcOffset, ref string failureReason)
        {
            // Stays false unless consoleService.LogOn returns normally; every failure path sets
            // failureReason instead of throwing.
            bool loggedOn = false;

            Log.TraceEntryExit("LogonUser called userName={0} domain = {1} locale = {2} utcoffset = {3}", userName, domain, locale, utcOffset);

            try
            {
                IConsoleService consoleService = new ConsoleService();
                consoleService.LogOn(userName, password, domain, locale, utcOffset);
                loggedOn = true;
            }
            catch (FaultException<DmcServiceFault> faultEx)
            {
                Log.TraceErr("Logon exception {0}", faultEx.Message);
                // Maps the service fault code to a localized message; any unlisted code gets the
                // generic ErrorMessage text.
                int errorCode = faultEx.Detail.Error.ErrorCode;
                switch (errorCode)
                {
                    // Failed authentication and a refused log-on share one message.
                    case (int)ExceptionCode.Authentication_failed:
                    case (int)ExceptionCode.Logon_not_permitted:
                        failureReason = resourceManager.GetString("AuthenticationErrorMessage", culture);
                        break;
                    case (int)ExceptionCode.Account_locked:
                        failureReason = resourceManager.GetString("UserAccountLockedErrorMessage", culture);
                        break;
                    case (int)ExceptionCode.Unauthorized_access:
                        failureReason = resourceManager.GetString("AuthorizationErrorMessage", culture);
                        break;
                    case (int)ExceptionCode.Data_source_incompatible:
                        // The resource string is a format pattern filled with the incompatible
                        // data source from the fault detail.
                        failureReason = string.Format(
                                            culture,
                                            resourceManager.GetString("DataConnectorIncompatibleErrorMessage", culture),
                                            faultEx.Detail.Error.IncompatibleDataSource);
                        break;
                    default:
                        failureReason = resourceManager.GetString("ErrorMessage", culture);
                        break;
                }
            }
            catch (Exception)
            {
                // Any non-fault exception, such as a communication error, gets the generic
                // message; only that message is logged, not the exception.
                failureReason = resourceManager.GetString("ErrorMessage", culture);
                Log.TraceErr("Logon exception {0}", failureReason);
            }

            return loggedOn;
        }

        /// <summary>
        /// Turns on the SSL, incompatible-browser and compatibility-view panels; each is only ever
        /// set visible here, never hidden.
        /// </summary>
        private void SetWarningMessagesVisibility()
        {
            //
            // Trust Agent
            // 1) owner, always via server to server SSL channel
            // 2) customer endpoint, if configured to use SSL channel, they don't use this DMC UI.
            // Admin Agent - Partner endpoint, This DMC UI is open for the partners. Configurable to use
            // SSL channel, if so, then enable this web site to be SSL too.
            // And this 'UI.EnableSslCheck' is available, and default is off for uptime purpose.
            // this is an OPT_IN for better security settings.
            //
            if (!HttpContext.Current.Request.IsSecureConnection && 
                ConfigStore.GetBooleanValue("UI.EnableSslCheck", false))
            {
                // Shown only for non-HTTPS requests when UI.EnableSslCheck is configured true; it
                // defaults to false.
                SslWarning.Visible = true;
            }

            //
            // IE8+
            //

            string userAgent = Request.UserAgent;
            // IE6, IE8, and IE7 without a Trident token count as incompatible. IE7 with Trident is
            // a newer IE in compatibility view, so it gets the compatibility warning instead.
            string browserType = Request.Browser.Type;
            if ((browserType == "IE8") ||
                ((browserType == "IE7") && (!userAgent.Contains("Trident"))) ||
                (browserType == "IE6"))
            {
                IncompatibleBrowserWarning.Visible = true;
            }
            else if ((browserType == "IE7") && (userAgent.Contains("Trident")))
            {
                CompatibilityViewModeWarning.Visible = true;
            }
        }
    }
}
