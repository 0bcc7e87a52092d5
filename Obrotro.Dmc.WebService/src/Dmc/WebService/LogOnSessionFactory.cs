using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.SessionState;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Service;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Signs administrators on and keeps their log-on sessions, one per ASP.NET session. LogOn runs
    /// in the log-on page, where the ASP.NET session holds the new LogOnSession (so Session_End
    /// releases it); later requests find it by the ASP.NET session id, read from the session state
    /// when the request has it and otherwise from the session cookie (inside WCF operations on
    /// Mono, where HttpContext.Current is null). Each session has an XSRF token, sent at log-on in
    /// the <see cref="XsrfTokenCookieName"/> cookie; the client echoes it in the
    /// <see cref="XsrfTokenHeaderName"/> header of every service call.
    /// </summary>
    public sealed class LogOnSessionFactory : ILogOnSessionFactory
    {
        /// <summary>
        /// The cookie that carries the XSRF token to the client.
        /// </summary>
        public const string XsrfTokenCookieName = "XSRF-TOKEN";

        /// <summary>
        /// The request header in which the client sends the XSRF token back.
        /// </summary>
        public const string XsrfTokenHeaderName = "X-XSRF-TOKEN";

        /// <summary>
        /// The ASP.NET session entry holding the log-on session.
        /// </summary>
        private const string SessionEntryName = "LogOnSession";

        private static readonly LogOnSessionFactory instance = new LogOnSessionFactory();

        private readonly ConcurrentDictionary<string, LogOnSession> sessionsById = new ConcurrentDictionary<string, LogOnSession>();

        private readonly ConcurrentDictionary<string, string> xsrfTokensById = new ConcurrentDictionary<string, string>();

        private readonly CurrentHttpRequest request = new CurrentHttpRequest();

        private LogOnSessionFactory()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static LogOnSessionFactory Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Gets a value indicating whether the request's XSRF header matches the token of its
        /// session.
        /// </summary>
        public bool IsXsrfTokenValid
        {
            get
            {
                string sessionId = this.GetCurrentSessionId();
                string token;
                string sent = ((IHttpHeaderXsrfToken)this.request)[XsrfTokenHeaderName];
                return sessionId != null && this.xsrfTokensById.TryGetValue(sessionId, out token) &&
                    string.Equals(token, sent, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Signs the user on through Windows and builds the log-on session: the sites and farms the
        /// user may administer, the identity connectors run as, the user's culture and UTC offset.
        /// A log-on session already held by the ASP.NET session is replaced.
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">Windows refused the credentials (with the
        /// Win32 error inside), or the user may administer no site and no farm.</exception>
        public void LogOn(string userId, SecureString password, string domain, string locale, string utcOffset)
        {
            Log.TraceEntryExit("LogOnSessionFactory LogOn called, userId={0} domain={1}", userId, domain);
            IHttpSessionState httpSession = this.request;

            // Inside a WCF operation on Mono there is no ASP.NET session: the request's session
            // cookie names the log-on session, or a new one is handed out.
            string sessionId = this.GetCurrentSessionId();
            if (sessionId == null)
            {
                sessionId = new SessionIDManager().CreateSessionID(null);
                ((IHttpResponseSate)this.request).Add(new HttpCookie(GetSessionCookieName(), sessionId) { Path = HostingEnvironment.ApplicationVirtualPath });
            }

            // The cached identity is shared by every log-on with these credentials, and a session
            // closes its own identity at the end, so each session gets its own copy.
            WindowsIdentity signedOn = GlobalIdentityCache.GetWindowsIdentity(userId, password, domain);
            LogOnSession session = new LogOnSession();
            try
            {
                session.Win32Identity = new WindowsIdentity(signedOn.Token, signedOn.AuthenticationType);
                session.UserId = userId;
                session.DomainName = domain;
                session.Password = password.Copy();
                session.Password.MakeReadOnly();
                session.Culture = new CultureInfo(locale);
                session.UtcOffset = int.Parse(utcOffset, NumberStyles.Integer, CultureInfo.InvariantCulture);
                session.SessionId = sessionId;
                session.AdminName = string.IsNullOrEmpty(domain) ? userId : domain + "\\" + userId;
                if (HostingEnvironment.IsHosted)
                {
                    session.WmiProxyConfigFilePath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Config", "WMIProxyConfig.xml");
                }

                // A user may be refused by every site yet administer a farm, or the other way
                // round: the log-on fails only when neither gives anything.
                UnauthorizedAccessException denied = null;
                try
                {
                    session.SitesById = SiteInfo.Initialize(session.Win32Identity, session.ConnectorCache, session.ConnectionStatusCache);
                }
                catch (UnauthorizedAccessException e)
                {
                    denied = e;
                    session.SitesById = new Dictionary<string, SiteInfo>();
                }

                try
                {
                    session.FarmsById = FarmInfo.Initialize(session.Win32Identity, session.ConnectorCache, session.ConnectionStatusCache);
                }
                catch (UnauthorizedAccessException e)
                {
                    denied = denied ?? e;
                    session.FarmsById = new Dictionary<string, FarmInfo>();
                }

                if (denied != null && session.SitesById.Count == 0 && session.FarmsById.Count == 0)
                {
                    throw denied;
                }
            }
            catch
            {
                session.Dispose();
                throw;
            }

            string token = CreateXsrfToken();
            LogOnSession replaced = null;
            this.sessionsById.AddOrUpdate(session.SessionId, session, (id, old) => { replaced = old; return session; });
            this.xsrfTokensById[session.SessionId] = token;
            if (httpSession.SessionExists)
            {
                httpSession[SessionEntryName] = session;
            }

            ((IHttpResponseSate)this.request).Add(new HttpCookie(XsrfTokenCookieName, token));
            if (replaced != null && !ReferenceEquals(replaced, session))
            {
                replaced.Dispose();
            }

            Log.TraceEntryExit("LogOnSessionFactory LogOn returning, {0} sites, {1} farms", session.SitesById.Count, session.FarmsById.Count);
        }

        /// <summary>
        /// Ends the current log-on session, and the ASP.NET session when the request has it.
        /// </summary>
        public void LogOff()
        {
            string sessionId = this.GetCurrentSessionId();
            if (sessionId != null)
            {
                this.Remove(sessionId);
            }

            IHttpSessionState httpSession = this.request;
            if (httpSession.SessionExists)
            {
                httpSession.Abandon();
            }
        }

        /// <summary>
        /// Gets the log-on session of the current request.
        /// </summary>
        /// <exception cref="SessionException">The request has no log-on session.</exception>
        public LogOnSession GetCurrent()
        {
            LogOnSession session = this.TryGetCurrent();
            if (session == null)
            {
                throw new SessionException(ErrorMessages.NoHttpSession);
            }

            return session;
        }

        /// <summary>
        /// Gets the log-on session of the current request, or null when there is none (or no
        /// request).
        /// </summary>
        public LogOnSession TryGetCurrent()
        {
            string sessionId = this.GetCurrentSessionId();
            LogOnSession session;
            return sessionId != null && this.sessionsById.TryGetValue(sessionId, out session) ? session : null;
        }

        /// <summary>
        /// Releases the log-on session of an ASP.NET session that ended.
        /// </summary>
        public void Cleanup(HttpSessionState session)
        {
            this.Remove(session.SessionID);
        }

        private static string CreateXsrfToken()
        {
            byte[] bytes = new byte[32];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// The name of the ASP.NET session cookie, as web.config's sessionState element sets it.
        /// </summary>
        private static string GetSessionCookieName()
        {
            SessionStateSection section = ConfigurationManager.GetSection("system.web/sessionState") as SessionStateSection;
            return section != null ? section.CookieName : "ASP.NET_SessionId";
        }

        private string GetCurrentSessionId()
        {
            IHttpSessionState httpSession = this.request;
            return httpSession.SessionExists ? httpSession.SessionID : this.request.GetCookie(GetSessionCookieName());
        }

        private void Remove(string sessionId)
        {
            LogOnSession session;
            string token;
            this.xsrfTokensById.TryRemove(sessionId, out token);
            if (this.sessionsById.TryRemove(sessionId, out session))
            {
                session.Dispose();
            }
        }
    }
}
