using System;
using System.Globalization;
using System.Web;

using System.Diagnostics.CodeAnalysis;

using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.WebUI
{
    /// <summary>
    /// HTTP Module responsible for locale redirection for all .html pages.
    /// </summary>
    public class DmcHttpModule : IHttpModule
    {
        /// <summary>
        /// Name of the HTTP Module.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public string ModuleName
        {
            get
            {
                return "DmcHttpModule";
            }
        }

        /// <summary>
        /// Init of the HTTP module where event subscriptions are done for this module's processing.
        /// </summary>
        /// <param name="context"></param>
        public void Init(HttpApplication context)
        {
            context.AuthorizeRequest += new EventHandler(this.Application_AuthorizeRequest);
            context.EndRequest += new EventHandler(this.Application_EndRequest);
        }

        /// <summary>
        /// Locale redirection handler. Presence of locale query parameter signals that redirection has already happened.
        /// so no further redirection will happen. This is to prevent infinite loop.
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void Application_AuthorizeRequest(object source, EventArgs e)
        {
            // The module is registered per application instance, so the handler reads the request
            // from the sender rather than holding state.
            HttpApplication application = (HttpApplication)source;
            HttpRequest request = application.Request;
            // Only GET is redirected, since a redirect would drop a POST body.
            if (request.HttpMethod == "GET")
            {
                try
                {
                    string path = request.Url.AbsolutePath;
                    //
                    // HTML requests are intercepted, if locale is not present, then a redirect is issued with 
                    // the locale mentioned in the http request userlanguages array
                    //
                    if (path.EndsWith(".html", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // A non-empty locale parameter means the redirect already happened;
                        // without this check every .html request would redirect forever.
                        if (string.IsNullOrEmpty(request["locale"]))
                        {
                            // Falls back to "en" when the browser sends no usable language, so a
                            // culture name is always available here.
                            string cultureName = LogOn.GetRequestCulture(request).Name;
                            // Appends "?locale=" or "&locale=" to the path and query, with
                            // underscores in place of hyphens, e.g. "/a.html" with en-US becomes
                            // "/a.html?locale=en_US".
                            string redirectUrl = LogOn.UpdateLocale(request, request.Url.PathAndQuery, cultureName);
                            
                            Log.TraceMsg("Locale redirection: original = {0}, redirect = {1} ", request.Url.PathAndQuery, redirectUrl);
                            
                            // Passing false avoids the thread abort of Response.Redirect;
                            // CompleteRequest then skips the remaining pipeline stages.
                            application.Response.Redirect(redirectUrl, false);
                            application.CompleteRequest();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // A failure is only logged, so the request continues unredirected instead of
                    // failing.
                    Log.TraceErr("Error : locale handler {0} ", exception.ToString());
                }
            }
        }

        /// <summary>
        /// Returns a session expired fault for an ajax service request that has been redirected to LogOn.aspx.
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="e">EventArgs</param>
        [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void Application_EndRequest(object source, EventArgs e)
        {
            HttpApplication application = (HttpApplication)source;
            HttpContext context = application.Context;

            //
            // HttpStatus 302 indicates that this is a redirected post to login page (also known as forms auth redirect)
            // Page throws an unrecognizable json. So send a custom error. The browser will redirect to LogOn.aspx.
            //
            const int FORMS_AUTH_REDIRECT = 302;
            // Forms authentication turns an unauthenticated request into a 302 to the logon page,
            // visible here at EndRequest.
            int httpStatus = context.Response.StatusCode;
            if (httpStatus == FORMS_AUTH_REDIRECT)
            {
                try
                {
                    string path = context.Request.Path;

                    if (!string.IsNullOrEmpty(path))
                    {
                        string upperCasePath = path.ToUpper(CultureInfo.InvariantCulture);
                        // Only WCF web endpoints get the JSON fault; ordinary pages keep the 302
                        // so the browser follows it to the logon page.
                        if (upperCasePath.Contains("SERVICE.SVC/WEB"))
                        {
                            // Headers, errors and content are all cleared so the Location header
                            // and logon page HTML do not leak into the JSON reply.
                            context.Response.ClearHeaders();
                            context.ClearError();
                            context.Response.ClearContent();
                            // A 500 makes the client script take its error path, where it can read
                            // fault code 101 and send the user to log on.
                            context.Response.StatusCode = 500;
                            context.Response.ContentType = "application/json";

                            //
                            // So that, this overrides custom error set in IIS app and nested up directories.
                            //
                            context.Response.TrySkipIisCustomErrors = true;

                            // Code 101 is the value the client side sees for an expired session.
                            DmcServiceFault dmcFault = new DmcServiceFault((int)ExceptionCode.Session_expired, "Session expired. Please logon to continue");
                            System.Web.Script.Serialization.JavaScriptSerializer javaScriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            context.Response.Write(javaScriptSerializer.Serialize(dmcFault));
                        }
                    }
                }
                catch (Exception exception)
                {
                    // If writing the fault fails, the original 302 response may be left partly
                    // cleared.
                    Log.TraceErr("Error : Ajax redirect handler {0} ", exception.ToString());
                }
            }
        }

        /// <summary>
        /// Dispose Function.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
