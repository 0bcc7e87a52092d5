using System;
using System.Net;
using System.ServiceModel.Web;
using System.Web;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The HTTP request being served, as LogOnSessionFactory sees it. Pages (and WCF under ASP.NET
    /// compatibility on Windows) have HttpContext.Current; inside a WCF operation on Mono it is
    /// null, and the request's headers and cookies are read through WebOperationContext instead.
    /// </summary>
    internal sealed class CurrentHttpRequest : IHttpSessionState, IHttpHeaderXsrfToken, IHttpResponseSate
    {
        /// <summary>
        /// Gets a value indicating whether the ASP.NET session state of the request is at hand.
        /// </summary>
        public bool SessionExists
        {
            get { return HttpContext.Current != null && HttpContext.Current.Session != null; }
        }

        /// <summary>
        /// Gets the ASP.NET session id, or null without session state.
        /// </summary>
        public string SessionID
        {
            get { return this.SessionExists ? HttpContext.Current.Session.SessionID : null; }
        }

        object IHttpSessionState.this[string name]
        {
            get { return HttpContext.Current.Session[name]; }
            set { HttpContext.Current.Session[name] = value; }
        }

        /// <summary>
        /// Reads a request header, or writes a response header.
        /// </summary>
        string IHttpHeaderXsrfToken.this[string name]
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Request.Headers[name];
                }

                WebOperationContext operation = WebOperationContext.Current;
                return operation != null ? operation.IncomingRequest.Headers[name] : null;
            }

            set
            {
                if (HttpContext.Current != null)
                {
                    HttpContext.Current.Response.AppendHeader(name, value);
                }
                else if (WebOperationContext.Current != null)
                {
                    WebOperationContext.Current.OutgoingResponse.Headers[name] = value;
                }
            }
        }

        public void Abandon()
        {
            HttpContext.Current.Session.Abandon();
        }

        /// <summary>
        /// Adds a cookie to the response.
        /// </summary>
        public void Add(HttpCookie cookieData)
        {
            if (HttpContext.Current != null)
            {
                HttpContext.Current.Response.Cookies.Add(cookieData);
            }
            else if (WebOperationContext.Current != null)
            {
                WebOperationContext.Current.OutgoingResponse.Headers.Add(HttpResponseHeader.SetCookie, cookieData.Name + "=" + cookieData.Value + "; path=" + cookieData.Path);
            }
        }

        /// <summary>
        /// Gets the value of a request cookie, or null when the request has none by that name (or
        /// there is no request).
        /// </summary>
        /// <param name="name">The cookie name.</param>
        /// <returns>The cookie value.</returns>
        public string GetCookie(string name)
        {
            if (HttpContext.Current != null)
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
                return cookie != null ? cookie.Value : null;
            }

            WebOperationContext operation = WebOperationContext.Current;
            return operation != null ? ParseCookie(operation.IncomingRequest.Headers[HttpRequestHeader.Cookie], name) : null;
        }

        /// <summary>
        /// Finds a cookie in a Cookie header ("a=1; b=2").
        /// </summary>
        /// <param name="header">The header value.</param>
        /// <param name="name">The cookie name.</param>
        /// <returns>The cookie value, or null.</returns>
        internal static string ParseCookie(string header, string name)
        {
            if (string.IsNullOrEmpty(header))
            {
                return null;
            }

            foreach (string pair in header.Split(';'))
            {
                int separator = pair.IndexOf('=');
                if (separator > 0 && string.Equals(pair.Substring(0, separator).Trim(), name, StringComparison.Ordinal))
                {
                    return pair.Substring(separator + 1).Trim();
                }
            }

            return null;
        }
    }
}
