/*
 * Exposes the dashboard's service operations. A new instance serves each request, and each
 * operation hands its work to a data-access object built on the caller's logon session. The
 * constructors tag trace output with the session id of the calling thread. Ping, LogOn, LogOff and
 * IsValidSession work without the usual guard. Nearly every other operation writes an entry trace,
 * checks its arguments with CheckForNullOrEmpty or CheckForNull, runs ValidateSession, may run the
 * ValidateTimeRange or ValidateFeatureAvailability license checks, parses any enum-valued text
 * ignoring case, makes one DAO call and writes an exit trace. The class has no instance fields, so
 * the state it shares lives in the LogOnSessionFactory singleton and in the formatter's per-thread
 * tags. Any exception is recorded under an event key specific to the operation and passed to
 * ThrowFaultException with the culture from GetCultureInfo.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Web;
using System.Web;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Resources.Service;
using System.Globalization;
using System.Security;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// This class implements all the service operations defined in the IConsoleService
    /// interface (which uses the [ServiceContract] attribute).
    ///
    /// InstanceContextMode has been set to PerCall to make sure that this class is instantiated for every request.
    /// </summary>
    [ServiceBehavior(Namespace = "http://Obrotro.Dmc.WebService",
         InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Required)]
    public class ConsoleService : IConsoleService
    {
        /// <summary>
        /// Static ctor to initialize trace formatter.
        /// </summary>
        static ConsoleService()
        {
            // Runs once per AppDomain, before the first instance is built, so every trace line
            // written by any call carries the formatter's session tag.
            Log.ExternalFormatter = SessionIdFormatter.Instance;
        }

        /// <summary>
        /// A new instance is built for each request, so this constructor runs once per call. It
        /// tags the current managed thread with the caller's session before any operation body
        /// writes a trace line.
        /// </summary>
        public ConsoleService()
        {
            // The id is read from the thread that runs this constructor. The session id stored
            // under it is what later trace lines on that thread pick up, so traces written by the
            // operation on the same thread carry this caller's session.
            int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            // TryGetCurrent is used rather than GetCurrent because construction also happens for
            // calls made before logon, such as Ping and LogOn, when no session exists yet.
            LogOnSession session = LogOnSessionFactory.Instance.TryGetCurrent();
            // Calls without a session are traced under the literal "unknown" rather than left
            // untagged.
            string sessionId = session != null ? session.SessionId : "unknown";
            // The tag is keyed by managed thread id. Each per-call instance overwrites it, so a
            // pooled thread never keeps the previous caller's session id.
            SessionIdFormatter.Instance.SetThreadInfo(threadId, sessionId);
        }

        /// <summary>
        /// Pings the server for connection check
        /// </summary>
        /// <returns>English Locale string if ping succeeded</returns>
        public string Ping()
        {
            // The reply is always fetched in en-US, whatever the caller's or server's culture. A
            // client doing a connection check can therefore compare it against a single fixed
            // text.
            return EndUserResourceBundle.GetString("PingMessage", new CultureInfo("en-US"));
        }

        /// <summary>
        /// Logs on with the client's credentials and stores the client's locale and UTC offset on
        /// the new session. No session exists yet, so a failure is reported in the culture built
        /// from the locale argument, not through GetCultureInfo.
        /// </summary>
        public void LogOn(string userId, string password, string domain, string locale, string utcOffset)
        {
            // Declared outside the try so the finally block can dispose it, whichever step fails.
            SecureString securePassword = null;
            // Every step sits inside the try, argument parsing included. Even a malformed user id
            // or an empty password therefore ends as a LogOnError event and a fault localised with
            // the locale argument, not as an unhandled exception.
            try
            {
                // Only the user id goes to the trace. The password is never written out.
                Log.TraceEntryExit("ENTRY: LogOn service called, userId={0}", userId);
                // The user id and domain are parsed together. The parsed UserName and Domain, not
                // the raw arguments, are what reach the session factory.
                UserId parsedUserId = UserId.Parse(userId, domain);
                // An empty password is rejected here, before any SecureString is built or the
                // factory is called.
                CheckForNullOrEmpty("password", password);

                // This assigns the variable declared before the try rather than a new local. Once
                // this line has run, the finally block can see the instance and dispose it
                // whichever later step fails.
                securePassword = new SecureString();
                // The plain string is copied char by char into a SecureString, because the
                // factory's LogOn takes only the secure form.
                foreach (char passwordChar in password)
                {
                    // Characters are appended in order with no trimming, so the secure copy
                    // matches the argument exactly. For example, an eight-character password with
                    // a trailing space gives eight AppendChar calls, the space included.
                    securePassword.AppendChar(passwordChar);
                }
                // Sealed so nothing downstream can append to or change the password before it is
                // disposed.
                securePassword.MakeReadOnly();

                // The factory receives the parsed UserName and Domain, the sealed secure password,
                // and the locale and UTC offset exactly as the caller sent them. Neither of the
                // last two is parsed or checked here.
                LogOnSessionFactory.Instance.LogOn(parsedUserId.UserName, securePassword, parsedUserId.Domain, locale, utcOffset);

                // Read back right after LogOn so the trace can link the client address to the
                // session just created. "unknown" is logged if the factory left no current
                // session.
                LogOnSession session = LogOnSessionFactory.Instance.TryGetCurrent();
                string sessionId = session != null ? session.SessionId : "unknown";
                string clientAddress = "unknown";
                // Each link is null-checked because the request context or its host address may be
                // absent. In that case the address is traced as "unknown".
                if (HttpContext.Current != null && HttpContext.Current.Request != null &&
                    !string.IsNullOrEmpty(HttpContext.Current.Request.UserHostAddress))
                {
                    clientAddress = HttpContext.Current.Request.UserHostAddress;
                }
                // Written with TraceEntryExit, the same call used for the entry and exit lines, so
                // the address-to-session pairing appears between them in the trace of this logon.
                Log.TraceEntryExit("IP:{0} has session:{1}", clientAddress, sessionId);
                Log.TraceEntryExit("EXIT: LogOn service returning ");
            }
            catch (Exception e)
            {
                // Logon failures go to the event log with the user and domain, through a dedicated
                // LogOnError entry rather than the generic RecordEvent used elsewhere.
                EventLogger.RecordEvent(EventLogEntry.LogOnError, userId, domain, e.Message);
                // Converts the exception into a fault for the client, localised with the culture
                // named by the locale argument.
                ErrorHandler.ThrowFaultException(e, new CultureInfo(locale));
            }
            finally
            {
                // Null only when the failure happened before the SecureString was created, for
                // example in UserId.Parse or the password check.
                if (securePassword != null)
                {
                    // Runs on both the success path and the failure path, after the factory call
                    // and any fault handling, so the secure copy is disposed before the method
                    // returns or throws.
                    securePassword.Dispose();
                }
            }
        }

        /// <summary>
        /// Ends the current session. Unlike most operations it does not call ValidateSession, so
        /// logging off needs no request token.
        /// </summary>
        public void LogOff()
        {
            // The plugin notification and the factory LogOff share this try. If a plugin step
            // throws, the factory LogOff is not reached, and that exception is recorded and
            // faulted instead.
            try
            {
                Log.TraceEntryExit("ENTRY: LogOff service called");
                // TryGetCurrent is used so that a call with no session still reaches the factory's
                // LogOff instead of failing on the lookup.
                LogOnSession session = LogOnSessionFactory.Instance.TryGetCurrent();
                if (session != null)
                {
                    // Plugins are told about the logoff while the session is still current, before
                    // the factory ends it.
                    session.PerformLogOffOnPlugins();
                }
                // Called whether or not a session was found. When none exists, what this call does
                // is left to the factory.
                LogOnSessionFactory.Instance.LogOff();
                Log.TraceEntryExit("EXIT: LogOff service returning");
            }
            catch (Exception e)
            {
                // Uses RecordEventForUnknownException, unlike the other operations, which use
                // RecordEvent.
                ErrorHandler.RecordEventForUnknownException(e, EventMessages.LogOff);
                // GetCultureInfo is evaluated only after the failure. If the session no longer
                // exists by then, the thread's current culture localises the fault instead of the
                // session culture.
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Reports whether the current session belongs to the given user id. This operation never
        /// faults: any failure, including having no session, yields false.
        /// </summary>
        public bool IsValidSession(string userId)
        {
            // The entry trace is outside the try, so it is written even when the session lookup
            // throws.
            Log.TraceEntryExit("ENTRY: IsValidSession service called");
            // Starts false, so every path that skips the assignment below reports false, a
            // mismatch included.
            bool isValid = false;
            try
            {
                // GetCurrent is used, not TryGetCurrent. If the lookup throws, or returns null so
                // that reading UserId throws, both cases land in the catch and yield false.
                LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();
                // Ordinal comparison, so the match is case-sensitive and ignores culture. A null
                // userId never equals a non-null session.UserId.
                if (string.CompareOrdinal(session.UserId, userId) == 0)
                {
                    isValid = true;
                }
            }
            catch (Exception e)
            {
                // Only the message is traced. No event is recorded and no fault reaches the
                // client.
                Log.TraceMsg("IsValidSession service error : {0} ", e.Message);
                isValid = false;
            }
            // Written on every path, because the catch above does not rethrow.
            Log.TraceEntryExit("EXIT: IsValidSession service returning");
            return isValid;
        }

        /// <summary>
        /// Rejects only null. Used for request objects such as search configurations, where
        /// emptiness has no meaning.
        /// </summary>
        private static void CheckForNull(string name, object value)
        {
            // A boxed value type is never null, so only arguments of reference type can fail this
            // test.
            if (value == null)
            {
                // Both helpers throw ArgumentException with the same NullOrEmptyParam text, naming
                // the parameter. The surrounding catch turns it into a fault.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ErrorMessages.NullOrEmptyParam, name));
            }
        }

        /// <summary>
        /// For string arguments, both null and "" are rejected. Whitespace-only strings pass this
        /// check.
        /// </summary>
        private static void CheckForNullOrEmpty(string name, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // The message is formatted with the thread's current culture when it is thrown.
                // The fault built from it is localised later, through GetCultureInfo.
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, ErrorMessages.NullOrEmptyParam, name));
            }
        }

        /// <summary>
        /// The standard guard run by almost every operation. It requires a current session and a
        /// valid request token.
        /// </summary>
        private static void ValidateSession()
        {
            // Called only for its check: a missing session is expected to stop the call here. The
            // returned session is not used.
            LogOnSessionFactory.Instance.GetCurrent();
            // The token is checked after the session lookup. A call with no session therefore
            // fails on the lookup, not with NoHttpSession.
            if (!LogOnSessionFactory.Instance.IsXsrfTokenValid)
            {
                // A token mismatch is raised as a SessionException with the NoHttpSession text,
                // the same kind of fault as a missing session.
                throw new SessionException(ErrorMessages.NoHttpSession);
            }
        }

        /// <summary>
        /// License check for "latest N intervals" and "from startTime" queries. Without the
        /// ExtendedTimeRange feature on the site, reach is capped at seven days.
        /// </summary>
        private static void ValidateTimeRange(string siteId, long startTime, int intervalInMin, int numberOfIntervals)
        {
            // 7 days × 24 hours × 60 minutes = 10080 minutes.
            const int MaxTimeRangeInMinWithoutLicense = 10080;
            // Fetched again even though callers have already validated the session, because the
            // session object carries the site table read below.
            LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();
            // The site is looked up among the sites the current session knows, so the license
            // flags are per site.
            SiteInfo siteInfo = session.SitesById[siteId];
            // A startTime of 0 means "the latest intervals up to now". The span is then
            // intervalInMin × numberOfIntervals. For example, 60 × 60 = 3600 minutes passes, while
            // 240 × 60 = 14400 minutes needs the extended license.
            if (startTime == 0)
            {
                // Both factors are ints and the comparison is strictly greater. For example,
                // intervalInMin 168 gives 168 × 60 = 10080, exactly the cap, and still passes.
                // Zero or negative interval sizes give products at or below the cap and pass as
                // well.
                if (intervalInMin * numberOfIntervals > MaxTimeRangeInMinWithoutLicense &&
                    !siteInfo.LicenseAuthorizationData[LicensableFeature.ExtendedTimeRange])
                {
                    // Raised before any data access. The calling operation's catch records it and
                    // turns it into a fault.
                    throw new UnauthorizedAccessException(ErrorMessages.InvalidLicenseVersionForTimeRange);
                }
            }
            else
            {
                // With a real start, only its age matters. The interval size and count are not
                // checked on this path.
                DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
                // A start later than now gives a negative span whose Days is at most zero, so
                // future starts pass this test.
                DateTime now = DateTime.UtcNow;
                // TimeSpan.Days counts whole days only, so a start 7 days and 23 hours ago still
                // passes. From 8 full days back, the license is required.
                if ((now - start).Days > 7 && !siteInfo.LicenseAuthorizationData[LicensableFeature.ExtendedTimeRange])
                {
                    throw new UnauthorizedAccessException(ErrorMessages.InvalidLicenseVersionForTimeRange);
                }
            }
        }

        /// <summary>
        /// License check for an explicit start–end window. The same seven-day cap applies when the
        /// site lacks ExtendedTimeRange.
        /// </summary>
        private static void ValidateTimeRange(string siteId, long startTime, long endTime)
        {
            // A fresh lookup of the session for its site table. siteId must name a site that the
            // session's SitesById can resolve.
            LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();
            SiteInfo siteInfo = session.SitesById[siteId];
            // Both ends go through the same epoch-millisecond conversion. For example, start 0 and
            // end 691200000 ms is exactly 8 days: Days is 8, which exceeds 7, so the site needs
            // ExtendedTimeRange.
            DateTime start = DateTimeHelper.ConvertEpochMillisecondsToDateTime(startTime);
            DateTime end = DateTimeHelper.ConvertEpochMillisecondsToDateTime(endTime);
            // Again measured in whole days: a window up to 7 days 23 hours passes, one of 8 full
            // days needs the license. A window where end precedes start gives a negative span and
            // passes.
            if ((end - start).Days > 7 && !siteInfo.LicenseAuthorizationData[LicensableFeature.ExtendedTimeRange])
            {
                throw new UnauthorizedAccessException(ErrorMessages.InvalidLicenseVersionForTimeRange);
            }
        }

        /// <summary>
        /// Throws unless the site's license data grants the feature. Callers run it after
        /// ValidateSession, so it only ever sees an established session.
        /// </summary>
        private static void ValidateFeatureAvailability(string siteId, LicensableFeature feature)
        {
            // Read afresh from the factory. The flag tested below belongs to the site named by
            // siteId, not to the session as a whole.
            LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();
            SiteInfo siteInfo = session.SitesById[siteId];
            // The indexer result alone decides. True lets the operation continue, and false stops
            // it here, before the caller builds any DAO.
            if (!siteInfo.LicenseAuthorizationData[feature])
            {
                // Uses a different message from the time-range checks
                // (InvalidLicenseVersionForData), so the client can tell a missing feature apart
                // from an over-long range.
                throw new UnauthorizedAccessException(ErrorMessages.InvalidLicenseVersionForData);
            }
        }

        /// <summary>
        /// Requires a session but skips the request-token check. Only the icon operations below use
        /// it.
        /// </summary>
        private static void ValidateSessionNoXsrfCheck()
        {
            // As in ValidateSession, the call is made for its check and the result is ignored.
            LogOnSessionFactory.Instance.GetCurrent();
        }

        /// <summary>
        /// Gets initialization data of dashboard
        /// </summary>
        /// <returns>Instance of InitializationData</returns>
        public InitializationData GetInitializationData()
        {
            // Builds the data the dashboard needs at start-up: the sites, version,
            // personalisation, the plugin pages the licenses allow, and IMA farm authorisation
            // when farms exist.
            Log.TraceEntryExit("ENTRY: GetInitializationData service called");
            InitializationData initializationData = null;
            try
            {
                // The guard runs first. GetCurrent on the next line then fetches the session this
                // check has just accepted.
                ValidateSession();
                LogOnSession session = LogOnSessionFactory.Instance.GetCurrent();
                // The DAO fills the sites and base data. The admin name is then taken from the
                // session, not from the DAO.
                XDConsoleDao consoleDao = new XDConsoleDao(session);
                // This object is the method's result. Every later step adds to it in place rather
                // than building a new one.
                initializationData = consoleDao.GetInitializationData();
                initializationData.AdminName = session.AdminName;

                // A second DAO type, bound to the same session, supplies the version and
                // personalisation data.
                ConsoleDao commonDao = new ConsoleDao(session);
                initializationData.VersionInfo = commonDao.GetVersionData();
                initializationData.UserPersonalizationData = commonDao.GetPersonalizationData();

                // The full plugin panel list is loaded in the session's culture. It is the
                // reference list that every site's license map is built against.
                Collection<string> allPlugins = PageDefinitionManager.LoadPluginPanelIds(session.Culture);

                // Starts empty and grows while the sites are read. After the loop it may be
                // replaced by a fresh empty collection.
                Collection<string> unavailablePlugins = new Collection<string>();
                // Starts true and is cleared as soon as any site has no unavailable plugins. The
                // name describes the opposite of what it ends up tracking.
                bool oneSiteHasLicensingInfo = true;
                // A single pass over the sites builds each site's plugin map, adds to the shared
                // union and may clear the flag.
                foreach (SiteData siteData in initializationData.Sites)
                {
                    // Fill the LicensedPluginsAuthorizationData
                    Map<string, bool> licensedPluginsAuthorizationData = new Map<string, bool>();
                    // The map gets one entry per plugin in the full list. Plugins a site never
                    // mentions still appear, set to true.
                    foreach (string pluginId in allPlugins)
                    {
                        // With plugins A, B and C, and a site listing only B as unavailable, the
                        // map is A=true, B=false, C=false... correction: C=true. Only B is false.
                        licensedPluginsAuthorizationData.Add(pluginId, !siteData.UnavailablePlugins.Contains(pluginId));
                    }
                    // Assigned once the map is complete, replacing whatever the DAO left on this
                    // site.
                    siteData.LicensedPluginsAuthorizationData = licensedPluginsAuthorizationData;

                    // Gathers the union of unavailable plugins across all sites, with each id
                    // added once.
                    foreach (string pluginId in siteData.UnavailablePlugins)
                    {
                        // Contains scans what has been gathered so far. The union therefore holds
                        // each id once, in the order in which ids were first seen.
                        if (!unavailablePlugins.Contains(pluginId))
                        {
                            unavailablePlugins.Add(pluginId);
                        }
                    }
                    // Once a single site has every plugin available, the flag stays false for the
                    // rest of the loop.
                    if (oneSiteHasLicensingInfo && (siteData.UnavailablePlugins.Count == 0))
                    {
                        oneSiteHasLicensingInfo = false;
                    }
                }

                // If any site has every plugin, the union is thrown away and no plugin is hidden
                // from the page definitions. Per-site limits stay in each site's
                // LicensedPluginsAuthorizationData. For example, site 1 lacks B and site 2 lacks
                // nothing, so all pages are shown.
                if (!oneSiteHasLicensingInfo)
                {
                    unavailablePlugins = new Collection<string>();
                }

                // Page definitions are built in the session culture, with the plugins left
                // unavailable across all sites removed.
                initializationData.PluginEnabledPageDefinitions = session.GetPageDefinitions(session.Culture, unavailablePlugins);
                // IMA support is switched on only when the session knows at least one farm. With
                // zero farms, no IMA authorisation data is fetched.
                initializationData.IMAEnabled = session.FarmsById.Count > 0;

                if (initializationData.IMAEnabled)
                {
                    // A third DAO type, built only when farms exist, supplies authorisation data
                    // covering all farms together.
                    XAConsoleDao imaConsoleDao = new XAConsoleDao(session);
                    initializationData.IMAActionAuthorizationData = imaConsoleDao.GetAuthorizationDataAcrossFarms();
                }
            }
            catch (Exception e)
            {
                // Every operation ends this way: record the event under its own message key, then
                // turn the exception into a fault localised to the session culture.
                ErrorHandler.RecordEvent(e, EventMessages.InitializationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetInitializationData service returning");
            // Reached only when the try completed, or if the fault helper returns without
            // throwing. The value is null in that second case.
            return initializationData;
        }

        /// <summary>
        /// Returns details for one user from XDConsoleDao. The id is the only argument and must be
        /// non-empty. Whatever the DAO returns, null included, is passed back unchanged.
        /// </summary>
        public UserADDetailsData GetUserADDetails(string userId)
        {
            UserADDetailsData userDetails = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetUserDetails service called");
                // The id is checked before the session, so a missing argument faults even without
                // a valid session.
                CheckForNullOrEmpty("userId", userId);

                // Runs after the argument check and before the DAO is built, so no DAO is ever
                // created for a request that fails either check.
                ValidateSession();
                // A new DAO for this call, built on the session fetched after validation. No DAO
                // is kept between requests, since the class has no fields.
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                userDetails = dao.GetUserDetails(userId);
                Log.TraceEntryExit("EXIT: GetUserDetails service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserDetailsData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return userDetails;
        }

        /// <summary>
        /// Complete data for one machine of a site. siteId is checked before machineId, so when
        /// both are missing the error names siteId. A missing argument is rejected before any
        /// session lookup.
        /// </summary>
        public MachineCompleteData GetMachineCompleteData(string siteId, string machineId)
        {
            MachineCompleteData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetMachineCompleteData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineCompleteData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetMachineCompleteData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Same inputs and checks as GetMachineCompleteData, but reads the changing part of a
        /// machine's data. Failures are recorded under DesktopDynamicData, a key separate from the
        /// complete-data call.
        /// </summary>
        public MachineDynamicData GetMachineDynamicData(string siteId, string machineId)
        {
            MachineDynamicData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetMachineDynamicData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineDynamicData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetMachineDynamicData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopDynamicData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Data for one session of a site. sessionId here is an argument naming the session to look
        /// up. It is unrelated to the caller's logon session, which ValidateSession checks.
        /// </summary>
        public FMASessionData GetSessionData(string siteId, string sessionId)
        {
            FMASessionData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetSessionDetails service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetSessionData(siteId, sessionId);
                Log.TraceEntryExit("EXIT: GetSessionDetails service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopSession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Hardware data for one machine of a site. Failures are recorded under DesktopHardware, a
        /// key that GetMachineHardwareDynamicData further down also uses.
        /// </summary>
        public FMAMachineHardwareData GetMachineHardwareData(string siteId, string machineId)
        {
            FMAMachineHardwareData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetMachineHardwareData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineHardwareData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetMachineHardwareData service returning...");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopHardware);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Sends one message to several sessions of a site. The id array is checked before siteId
        /// and before the message, so a call lacking all three reports InvalidMessageOperationInput
        /// first.
        /// </summary>
        public void SendMessageToSessions(string subject, string message, string siteId, string[] sessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToSessions service called");
                // A null or empty id list is rejected up front with a message-specific error,
                // before any session work.
                if (sessionIds == null || sessionIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidMessageOperationInput);
                }
                CheckForNullOrEmpty("siteId", siteId);
                // The parameter name is a localised resource (ErrorMessages.Message), not a
                // literal. The subject is not checked and may be empty.
                CheckForNullOrEmpty(ErrorMessages.Message, message);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // The DAO takes the ids first and the site last, an order different from this
                // method's parameters. When either signature changes, the argument positions must
                // be kept in step.
                dao.SendMessageToSessions(sessionIds, subject, message, siteId);

                Log.TraceEntryExit("EXIT: SendMessageToSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MessageSession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Assigns a user to a machine of a site. All three ids are required and are checked in
        /// parameter order. Once the session is valid, they reach the DAO unchanged.
        /// </summary>
        public void AssignUserToDesktop(string siteId, string machineId, string userId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: AssignUserToDesktop service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("userId", userId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.AssignUserToDesktop(siteId, machineId, userId);

                Log.TraceEntryExit("EXIT: AssignUserToDesktop service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.AssignUserToDesktop);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Reverse of AssignUserToDesktop, with the same three checks in the same order. Only the
        /// DAO call and the event key differ, so a change to the validation belongs in both
        /// methods.
        /// </summary>
        public void UnassignUserFromDesktop(string siteId, string machineId, string userId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: UnassignUserFromDesktop service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("userId", userId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.UnassignUserFromDesktop(siteId, machineId, userId);

                Log.TraceEntryExit("EXIT: UnassignUserFromDesktop service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UnassignUserFromDesktop);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Policy data for one session of a site. Both ids are required, and the DAO result is
        /// returned unchanged.
        /// </summary>
        public PoliciesData GetPolicies(string siteId, string sessionId)
        {
            PoliciesData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetPolicies service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetPolicies(siteId, sessionId);

                Log.TraceEntryExit("EXIT: GetPolicies service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PolicyData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }
        
        /// <summary>
        /// Infrastructure data for a whole site. siteId is the only argument checked, and it
        /// reaches the DAO as given.
        /// </summary>
        public SiteInfrastructureData GetSiteInfrastructureData(string siteId)
        {
            SiteInfrastructureData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetSiteInfrastructureData service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetSiteInfrastructureData(siteId);

                Log.TraceEntryExit("EXIT: GetSiteInfrastructureData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SiteInfrastructureData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Fault culture: the session culture when a session exists, otherwise the thread's current
        /// culture. Errors before logon are therefore still localised.
        /// </summary>
        private static CultureInfo GetCultureInfo()
        {
            // Uses TryGetCurrent rather than GetCurrent because this runs inside catch blocks,
            // where a lookup that threw would replace the exception being reported.
            LogOnSession session = LogOnSessionFactory.Instance.TryGetCurrent();
            return session != null ? session.Culture : CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Virtual resources of one user, read through CommonConsoleDao.
        /// AbortUserVirtualResourcesRetrieval further down uses the same DAO type and the same
        /// UserVirtualResources event key.
        /// </summary>
        public UserVirtualResourcesData GetUserVirtualResources(string userId)
        {
            UserVirtualResourcesData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetUserVirtualResources service called");
                CheckForNullOrEmpty("userId", userId);

                ValidateSession();

                CommonConsoleDao dao = new CommonConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserVirtualResources(userId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserVirtualResources);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            // The exit trace sits after the catch, so it is written only when no fault was thrown.
            Log.TraceEntryExit("EXIT: GetUserVirtualResources service returning ...");
            return data;
        }

        /// <summary>
        /// Server data for one machine of a farm, from XAConsoleDao.GetServerData. The farm-based
        /// calls take a farm id where the site-based calls take a site id.
        /// </summary>
        public IMAMachineCompleteData GetIMAMachineCompleteData(string farmId, string machineId)
        {
            IMAMachineCompleteData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAMachineCompleteData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetServerData(farmId, machineId);
                Log.TraceEntryExit("EXIT: GetIMAMachineCompleteData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMAMachineCompleteData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Profile data for one session on a farm machine, from XAConsoleDao.GetProfileData. All
        /// four ids are required and are checked in parameter order, userId first.
        /// </summary>
        public IMASessionPersonalizationData GetIMASessionPersonalizationData(string userId, string farmId, string machineId, string sessionId)
        {
            IMASessionPersonalizationData data = null;
            
            try
            {
                Log.TraceEntryExit("ENTRY: GetIMASessionPersonalizationData service called");
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                
                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetProfileData(userId, farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetIMASessionPersonalizationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMASessionPersonalizationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Farm counterpart of GetPolicies. It is keyed by farm, machine and session rather than by
        /// site and session, and all three ids are required.
        /// </summary>
        public IMAPoliciesData GetIMAPolicies(string farmId, string machineId, string sessionId)
        {
            IMAPoliciesData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAPolicies service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                
                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetPolicies(farmId, machineId, sessionId);

                Log.TraceEntryExit("EXIT: GetIMAPolicies service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMAPolicies);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Applies a session control operation to one farm session. operation has no emptiness
        /// check of its own. A null value makes Enum.Parse throw ArgumentNullException, which is
        /// recorded and faulted like any other error.
        /// </summary>
        public void PerformSessionControlOperationOnIMASession(string operation, string farmId, string machineId, string sessionId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformSessionControlOperationOnIMASession service called");

                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                // Enum.Parse ignores case here, and it also accepts a numeric string. An unknown
                // name throws ArgumentException, which reaches the client as a fault. Parsing
                // happens after the session check.
                SessionControlOperation operationEnum =
                    (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), operation, true);

                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // The method name matches the site-based session calls, but this one takes a
                // single session id with its farm and machine rather than an id array.
                dao.PerformSessionControlOperationOnSessions(operationEnum, farmId, machineId, sessionId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformSessionControlOperationOnIMASession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: PerformSessionControlOperationOnIMASession service returning");
        }

        /// <summary>
        /// Sends a message to one farm session. Both subject and message must be non-empty here,
        /// while the site-based list call does not check the subject.
        /// </summary>
        public void SendMessageToIMASession(string subject, string message, string farmId, string machineId, string sessionId)
        {
            try 
            {
                Log.TraceEntryExit("ENTRY: SendMessageToIMASession service called");

                CheckForNullOrEmpty("subject", subject);
                CheckForNullOrEmpty("message", message);
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();

                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToSession(subject, message, farmId, machineId, sessionId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToIMASession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: SendMessageToIMASession service returning");
        }

        /// <summary>
        /// Icon bytes for an application of a farm, chosen by browser name. Both arguments are
        /// required, and any exception is recorded under XAGetIcon.
        /// </summary>
        public byte[] GetIMAApplicationIcon(string farmId, string browserName)
        {
            // Left unassigned, so the catch must set it to satisfy definite assignment before the
            // final return.
            byte[] icon;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAApplicationIcon service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("browserName", browserName);
                // Icons skip the request-token check: only a session is required.
                ValidateSessionNoXsrfCheck();

                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                icon = dao.GetApplicationIcon(farmId, browserName);
            }
            catch (Exception e)
            {
                // The assignment exists only for the compiler, because ThrowFaultException is not
                // known to throw.
                icon = null;
                ErrorHandler.RecordEvent(e, EventMessages.XAGetIcon);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: GetIcon service returning ...");
            return icon;
        }

        /// <summary>
        /// Resets the virtual disk of one machine of a site. Nothing is returned, so success shows
        /// only as the absence of a fault.
        /// </summary>
        public void ResetVDisk(string siteId, string machineId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: ResetVDisk service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.ResetVDisk(siteId, machineId);

                Log.TraceEntryExit("EXIT: ResetVDisk service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ResetVDisk);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Logon duration for one session of a site. siteId and sessionId are required, while
        /// userId goes to the DAO without any check.
        /// </summary>
        public UserLogonDurationData GetUserLogonDurationData(string userId, string siteId, string sessionId)
        {
            UserLogonDurationData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetUserLogonDurationData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserLogOnDurationData(userId, siteId, sessionId);

                Log.TraceEntryExit("EXIT: GetUserLogonDurationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.LogonDurationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Applications running in one session. All three ids are required. detailed is passed
        /// straight to the DAO and is not read here.
        /// </summary>
        public RunningApplicationsData GetRunningApplicationsData(string siteId, string machineId, string sessionId, bool detailed)
        {
            RunningApplicationsData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRunningApplicationsData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRunningApplicationsData(siteId, machineId, sessionId, detailed);

                Log.TraceEntryExit("EXIT: GetRunningApplicationsData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RunningApplications);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Processes running in one session. The checks run in the order site, session, machine,
        /// not in parameter order, so a call missing both machineId and sessionId names sessionId.
        /// </summary>
        public RunningProcessesData GetRunningProcessesData(string siteId, string machineId, string sessionId)
        {
            RunningProcessesData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRunningProcessesData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRunningProcessesData(siteId, machineId, sessionId);

                Log.TraceEntryExit("EXIT: GetRunningProcessesData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RunningProcesses);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Ends one application in a session through XDConsoleDao.EndApplication. Once the checks
        /// and ValidateSession pass, all five arguments are handed on unchanged.
        /// </summary>
        public void EndApplication(string siteId, string machineId, string sessionId, string applicationId,
            string applicationName)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: EndApplication service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", applicationId);
                CheckForNullOrEmpty("applicationId", applicationId);
                CheckForNullOrEmpty("applicationName", applicationName);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.EndApplication(siteId, machineId, sessionId, applicationId, applicationName);

                Log.TraceEntryExit("EXIT: EndApplication service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.EndApplication);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Ends one process in a session. All five strings, the process name included, must be
        /// non-empty before the session is checked.
        /// </summary>
        public void EndProcess(string siteId, string machineId, string sessionId, string processId, string processName)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: EndProcess service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("processId", processId);
                CheckForNullOrEmpty("processName", processName);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.EndProcess(siteId, machineId, sessionId, processId, processName);

                Log.TraceEntryExit("EXIT: EndProcess service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.EndProcess);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Applies one power operation to several machines of a site. siteId is checked first, then
        /// the id list, then the session.
        /// </summary>
        public void PerformPowerControlOperationOnVDIMachines(string operation, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    // The list is checked only for null and length, so an array holding empty or
                    // null strings still reaches the DAO.
                    throw new ArgumentException(ErrorMessages.InvalidPowerOperationInput);
                }

                ValidateSession();
                // Parsed after ValidateSession and ignoring case. An unknown operation name is
                // therefore reported only to callers that already hold a valid session and token.
                PowerControlOperation operationEnum = (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformPowerControlOperationOnMachines(machineIds, operationEnum, siteId);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PowerControlOperationOnVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Same checks, parse and DAO method as the VDI variant. Only the trace text and the event
        /// key differ, so the DAO is not told which kind of machine was meant.
        /// </summary>
        public void PerformPowerControlOperationOnRDSMachines(string operation, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidPowerOperationInput);
                }

                ValidateSession();
                PowerControlOperation operationEnum = (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformPowerControlOperationOnMachines(machineIds, operationEnum, siteId);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PowerControlOperationOnRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Applies one session control operation to several sessions of a site. siteId is checked
        /// before the list, the reverse of SendMessageToSessions, and an empty list gives
        /// InvalidSessionOperationInput.
        /// </summary>
        public void PerformSessionControlOperationOnSessions(string operation, string siteId, string[] sessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformSessionControlOperationOnSessions service called");

                CheckForNullOrEmpty("siteId", siteId);
                if (sessionIds == null || sessionIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidSessionOperationInput);
                }

                ValidateSession();
                SessionControlOperation operationEnum =
                    (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), operation, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformSessionControlOperationOnSessions(sessionIds, operationEnum, siteId);

                Log.TraceEntryExit("EXIT: PerformSessionControlOperationOnSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SessionControlOperationOnSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Returns the string XDConsoleDao produces for shadowing a session, held in href. Failures
        /// are recorded under RemoteAssistance.
        /// </summary>
        public string ShadowSession(string siteId, string sessionId)
        {
            string href = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ShadowSession service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                href = dao.ShadowSession(siteId, sessionId);
                Log.TraceEntryExit("EXIT: ShadowSession service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RemoteAssistance);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return href;
        }

        /// <summary>
        /// Personalisation data for one user's session on a machine. All four ids are required,
        /// checked in the order site, user, machine, session.
        /// </summary>
        public DesktopPersonalizationData GetDesktopPersonalizationData(string userId, string siteId, string machineId, string sessionId)
        {
            DesktopPersonalizationData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetDesktopPersonalizationData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());

                data = dao.GetDesktopPersonalizationData(userId, siteId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetDesktopPersonalizationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopPersonalizationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Resets one user's profile on a machine. All four strings, profileType included, are
        /// checked before the session. The type text is parsed only after that.
        /// </summary>
        public void ResetUserProfile(string userId, string siteId, string machineId, string profileType)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: ResetUserProfile service called");

                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("profileType", profileType);

                ValidateSession();

                // Case-insensitive parse. Any other enum member that parses is rejected just
                // below.
                ProfileType profileTypeEnum = (ProfileType)Enum.Parse(typeof(ProfileType), profileType, true);
                // Only the two profile kinds listed here can be reset. Every other ProfileType
                // value faults with InvalidProfileType.
                if (profileTypeEnum != ProfileType.ObrotroRoamingProfile &&
                    profileTypeEnum != ProfileType.MicrosoftRoamingProfile)
                {
                    throw new ArgumentException(ErrorMessages.InvalidProfileType);
                }

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // Reached only with one of the two accepted profile kinds, which the DAO receives
                // as the parsed enum value.
                dao.ResetUserProfile(userId, siteId, machineId, profileTypeEnum);

                Log.TraceEntryExit("EXIT: ResetUserProfile service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ResetUserProfile);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Changing data for an RDS machine. Failures are recorded under RDSWorkerDynamicData
        /// rather than the DesktopDynamicData key used by the VDI call.
        /// </summary>
        public RDSMachineDynamicData GetRDSMachineDynamicData(string siteId, string machineId)
        {
            RDSMachineDynamicData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRDSMachineDynamicData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRDSMachineDynamicData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetRDSMachineDynamicData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RDSWorkerDynamicData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Complete data for an RDS machine, with the same checks as GetRDSMachineDynamicData.
        /// Failures are recorded under RDSWorkerData.
        /// </summary>
        public RDSMachineCompleteData GetRDSMachineCompleteData(string siteId, string machineId)
        {
            RDSMachineCompleteData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRDSMachineCompleteData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRDSMachineCompleteData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetRDSMachineCompleteData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RDSWorkerData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Action availability for a resource named by site, machine and delivery group. Failures
        /// are recorded under UserDesktopActionAvailabilityData.
        /// </summary>
        public FMAResourceActionAvailabilityData GetFMAResourceActionAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId)
        {
            FMAResourceActionAvailabilityData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFMAResourceActionAvailabilityData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("deliveryGroupId", deliveryGroupId);
                // sessionId is not checked and is passed on as given, so it may be null or empty.
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFMAResourceActionAvailabilityData(siteId, machineId, deliveryGroupId, sessionId);
                Log.TraceEntryExit("EXIT: GetFMAResourceActionAvailabilityData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserDesktopActionAvailabilityData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Same inputs and checks as GetFMAResourceActionAvailabilityData, with sessionId again
        /// passed on unchecked. The DAO returns authorization together with availability.
        /// </summary>
        public FMAResourceActionAuthorizationAndAvailabilityData GetFMAResourceActionAuthorizationAndAvailabilityData(string siteId, string machineId, string deliveryGroupId, string sessionId)
        {
            FMAResourceActionAuthorizationAndAvailabilityData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFMAResourceActionAuthorizationAndAvailabilityData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("deliveryGroupId", deliveryGroupId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFMAResourceActionAuthorizationAndAvailabilityData(siteId, machineId, deliveryGroupId, sessionId);
                Log.TraceEntryExit("EXIT: GetFMAResourceActionAuthorizationAndAvailabilityData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserDesktopActionAuthorizationAndAvailabilityData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }
        
        /// <summary>
        /// Last connection of a user, found either by machine or by delivery group. siteId and
        /// userId are required in every case.
        /// </summary>
        public ConnectionData GetUserLastConnectionData(string userId, string siteId, string machineId, string deliveryGroupId)
        {
            ConnectionData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetLastConnectionData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("userId", userId);
                // Either a machine or a delivery group must be named. When machineId is null or
                // empty, deliveryGroupId becomes mandatory. Otherwise the machine id is enough,
                // and the group may be empty.
                if (string.IsNullOrEmpty(machineId))
                {
                    CheckForNullOrEmpty("deliveryGroupId", deliveryGroupId);
                }
                else
                {
                    // Always passes here, because the else branch is reached only with a non-empty
                    // machineId.
                    CheckForNullOrEmpty("machineId", machineId);
                }
                
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // Both ids reach the DAO even when only one was required, so an empty
                // deliveryGroupId can arrive together with a machine id.
                data = dao.GetUserLastConnectionData(userId, siteId, machineId, deliveryGroupId);

                Log.TraceEntryExit("EXIT: GetLastConnectionData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserLastConnectionData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Icon bytes for an application in a session. All four ids are required, and only a
        /// session is needed. Failures share the XAGetIcon key with the other icon calls.
        /// </summary>
        public byte[] GetApplicationIcon(string siteId, string machineId, string sessionId, string applicationId)
        {
            byte[] icon = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetApplicationIcon service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("applicationId", applicationId);

                ValidateSessionNoXsrfCheck();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                icon = dao.GetApplicationIcon(siteId, machineId, sessionId, applicationId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.XAGetIcon);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetApplicationIcon service returning ...");
            return icon;
        }

        /// <summary>
        /// The icon id is an int, so it needs no null check. Only the site is validated.
        /// </summary>
        public byte[] GetRdsApplicationIcon(string siteId, int iconId)
        {
            // Written before the try, so the entry line appears even when the site check fails.
            Log.TraceEntryExit("ENTRY: GetRdsApplicationIcon service called");
            byte[] icon = null;
            try
            {
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSessionNoXsrfCheck();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // iconId reaches the DAO unchanged. Zero and negative values are not filtered
                // here.
                icon = dao.GetRdsApplicationIcon(siteId, iconId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.XAGetIcon);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetRdsApplicationIcon service returning ...");
            return icon;
        }

        /// <summary>
        /// User search by text token through ConsoleDao. Failures go under the generic Search key,
        /// which several machine lookups further down share.
        /// </summary>
        public Collection<UserSearchResultData> SearchUsers(string token)
        {
            Collection<UserSearchResultData> userSearchResult = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchUsers service called");
                // The token is trimmed only for the check, so whitespace-only tokens are rejected.
                // The untrimmed token is what gets searched. A null token throws on Trim, and the
                // catch turns that into a fault too.
                CheckForNullOrEmpty(ErrorMessages.SearchToken, token.Trim());

                ValidateSession();
                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                userSearchResult = dao.SearchUsers(token);
                Log.TraceEntryExit("EXIT: SearchUsers service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return userSearchResult;
        }

        /// <summary>
        /// Latency for one session of a site, from XDConsoleDao.GetLatency. Failures are recorded
        /// under DesktopPerformanceMetric.
        /// </summary>
        public LatencyData GetLatency(string siteId, string sessionId)
        {
            LatencyData latencyData = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetLatency service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                latencyData = dao.GetLatency(siteId, sessionId);
                Log.TraceEntryExit("EXIT: GetLatency service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopPerformanceMetric);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return latencyData;
        }

        /// <summary>
        /// Round-trip time for one session. It shares the DesktopPerformanceMetric key with
        /// GetLatency, so the event key alone does not show which of the two failed.
        /// </summary>
        public RoundTripData GetRoundTripTime(string siteId, string sessionId)
        {
            RoundTripData roundTripData = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRoundTripTime service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                roundTripData = dao.GetRoundtripTime(siteId, sessionId);
                Log.TraceEntryExit("EXIT: GetRoundTripTime service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopPerformanceMetric);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return roundTripData;
        }

        /// <summary>
        /// Task manager action authorization for one machine of a site. No session id is involved,
        /// and only the site and machine ids are checked.
        /// </summary>
        public FMAResourceTaskManagerActionAuthorizationData GetFMAResourceTaskManagerActionAuthorizationData(string siteId, string machineId)
        {
            FMAResourceTaskManagerActionAuthorizationData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFMAResourceTaskManagerActionAuthorizationData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFMAResourceTaskManagerActionAuthorizationData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetFMAResourceTaskManagerActionAuthorizationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserTaskManagerActionAuthorizationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Changing hardware data for one machine. Failures are recorded under DesktopHardware, the
        /// same key as GetMachineHardwareData.
        /// </summary>
        public FMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string siteId, string machineId)
        {
            FMAMachineHardwareDynamicData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetMachineHardwareDynamicData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineHardwareDynamicData(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetMachineHardwareDynamicData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DesktopHardware);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Switches maintenance mode on or off for listed machines. inMaintenanceMode is passed
        /// through without being read. An empty id list is rejected before the session check.
        /// </summary>
        public void SetMaintenanceModeOnVDIMachines(bool inMaintenanceMode, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    // The list is checked only for null and length. An array of empty strings
                    // passes and is handed to the DAO.
                    throw new ArgumentException(ErrorMessages.InvalidMaintenanceOperationInput);
                }

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnMachines(inMaintenanceMode, machineIds, siteId);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MaintenanceOpeartion);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Same checks, event key and DAO method as the VDI variant, so the two differ only in
        /// their trace text.
        /// </summary>
        public void SetMaintenanceModeOnRDSMachines(bool inMaintenanceMode, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidMaintenanceOperationInput);
                }

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnMachines(inMaintenanceMode, machineIds, siteId);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MaintenanceOpeartion);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Failure summary for VDI machines of a site. dao is declared as the IXDConsoleDao
        /// interface here, so only the interface's members can be called on it.
        /// </summary>
        public FailuresData<VDIMachineFailureType> GetFailedVDIMachinesData(string siteId)
        {
            FailuresData<VDIMachineFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedVDIMachinesData service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                // License check after the session check. A site without the VDIMachines feature
                // gets InvalidLicenseVersionForData.
                ValidateFeatureAvailability(siteId, LicensableFeature.VDIMachines);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFailedVDIMachinesData(siteId);
                Log.TraceEntryExit("EXIT: GetFailedVDIMachinesData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MachineFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Failure details of one type for VDI machines. The order is site, failure type, session,
        /// time range, VDIMachines feature, and then the type is parsed, so the type name's content
        /// is checked last.
        /// </summary>
        public FailuresDetailsByTypeData<VDIMachineFailureType> GetFailedVDIMachinesDetailsByType(string siteId, string failureType,
            long startTime, int intervalInMin)
        {
            FailuresDetailsByTypeData<VDIMachineFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedVDIMachinesDetailsByType service called");
                // Number of intervals used for the "latest" query, and for the time-range check
                // when startTime is 0. For example, with intervalInMin 60 the window is 60 × 60 =
                // 3600 minutes.
                const int MachineDataHistoryIntervals = 60;
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("failureType", failureType);

                ValidateSession();
                // Runs before the feature check, so an over-long range is reported ahead of a
                // missing VDI license.
                ValidateTimeRange(siteId, startTime, intervalInMin, MachineDataHistoryIntervals);
                ValidateFeatureAvailability(siteId, LicensableFeature.VDIMachines);

                VDIMachineFailureType failureTypeEnum =
                    (VDIMachineFailureType)Enum.Parse(typeof(VDIMachineFailureType), failureType, true);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // 0 selects the latest-intervals query, with a fixed count of 60. Any other value
                // is an epoch-millisecond start for the fixed-start query.
                if (startTime == 0)
                {
                    // For example, intervalInMin 30 requests the latest 60 intervals of 30
                    // minutes, 1800 minutes in all, a span the range check has already allowed.
                    data = dao.GetFailedVDIMachinesDetailsByTypeLatest(siteId, failureTypeEnum,
                        intervalInMin, MachineDataHistoryIntervals);
                }
                else
                {
                    // Only the start and the interval size are passed here. How far forward the
                    // query reaches is left to the DAO.
                    data = dao.GetFailedVDIMachinesDetailsByType(siteId, failureTypeEnum, startTime, intervalInMin);
                }
                Log.TraceEntryExit("EXIT: GetFailedVDIMachinesDetailsByType service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MachineFailuresDetailsByType);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// RDS counterpart of GetFailedVDIMachinesData. It is gated on the RDSMachines feature
        /// instead and shares the MachineFailuresData key.
        /// </summary>
        public FailuresData<RDSMachineFailureType> GetFailedRDSMachinesData(string siteId)
        {
            FailuresData<RDSMachineFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedRDSMachinesData service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFailedRDSMachinesData(siteId);
                Log.TraceEntryExit("EXIT: GetFailedRDSMachinesData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MachineFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// RDS counterpart of GetFailedVDIMachinesDetailsByType, with the same check order. The
        /// failure type must name an RDSMachineFailureType member, ignoring case.
        /// </summary>
        public FailuresDetailsByTypeData<RDSMachineFailureType> GetFailedRDSMachinesDetailsByType(string siteId, string failureType,
            long startTime, int intervalInMin)
        {
            FailuresDetailsByTypeData<RDSMachineFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedRDSMachinesDetailsByType service called");
                // Same 60-interval rule as the VDI version. With intervalInMin 1440, the "latest"
                // window is 86400 minutes and needs ExtendedTimeRange.
                const int MachineDataHistoryIntervals = 60;
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("failureType", failureType);

                ValidateSession();
                ValidateTimeRange(siteId, startTime, intervalInMin, MachineDataHistoryIntervals);
                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                RDSMachineFailureType failureTypeEnum =
                    (RDSMachineFailureType)Enum.Parse(typeof(RDSMachineFailureType), failureType, true);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // Zero selects the latest query. Any other value, negative ones included, takes
                // the fixed-start path.
                if (startTime == 0)
                {
                    data = dao.GetFailedRDSMachinesDetailsByTypeLatest(siteId, failureTypeEnum,
                        intervalInMin, MachineDataHistoryIntervals);
                }
                else
                {
                    data = dao.GetFailedRDSMachinesDetailsByType(siteId, failureTypeEnum, startTime, intervalInMin);
                }
                Log.TraceEntryExit("EXIT: GetFailedRDSMachinesDetailsByType service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MachineFailuresDetailsByType);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Connection failure summary for a site. Only the site check and ValidateSession guard it.
        /// </summary>
        public FailuresData<ConnectionFailureType> GetConnectionFailuresData(string siteId)
        {
            FailuresData<ConnectionFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetConnectionFailuresData service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                // No license feature is checked for connection failures, only the session.
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // The 60 is passed directly and matches the interval count used by the other
                // connection queries in this class.
                data = dao.GetConnectionFailuresData(siteId, 60);
                Log.TraceEntryExit("EXIT: GetConnectionFailuresData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ConnectionFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Connection failure details of one type, either the latest intervals or from a start. The
        /// failure type is parsed after the range check, so an unknown type is reported only once
        /// the range is allowed.
        /// </summary>
        public FailuresDetailsByTypeData<ConnectionFailureType> GetConnectionFailuresDetailsByType(string siteId, string failureType, long startTime, int intervalInMin)
        {
            FailuresDetailsByTypeData<ConnectionFailureType> data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetConnectionFailuresDetailsByType service called");
                const int ConnectionsDataHistoryIntervals = 60;
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("failureType", failureType);

                ValidateSession();
                // There is no feature check for connection data. Only the time range is
                // license-gated.
                ValidateTimeRange(siteId, startTime, intervalInMin, ConnectionsDataHistoryIntervals);

                ConnectionFailureType failureTypeEnum =
                    (ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), failureType, true);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                if (startTime == 0)
                {
                    data = dao.GetConnectionFailuresDetailsByTypeLatest(siteId, failureTypeEnum,
                        intervalInMin, ConnectionsDataHistoryIntervals);
                }
                else
                {
                    data = dao.GetConnectionFailuresDetailsByType(siteId, failureTypeEnum, startTime, intervalInMin);
                }
                Log.TraceEntryExit("EXIT: GetConnectionFailuresDetailsByType service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ConnectionFailuresDetailsByType);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Connected session counts for a site, either the latest 60 intervals or from startTime. A
        /// range check runs, but no feature check does.
        /// </summary>
        public ConnectedSessionsData GetConnectedSessionsData(string siteId, long startTime, int intervalInMin)
        {
            ConnectedSessionsData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetConnectedSessionsData service called");
                // As with failures: with startTime 0, the range is intervalInMin × 60. A 15-minute
                // interval gives 900 minutes and is always allowed.
                const int ConnectionsDataHistoryIntervals = 60;
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                ValidateTimeRange(siteId, startTime, intervalInMin, ConnectionsDataHistoryIntervals);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                if (startTime == 0)
                {
                    data = dao.GetConnectedSessionsDataLatest(siteId, intervalInMin, ConnectionsDataHistoryIntervals);
                }
                else
                {
                    data = dao.GetConnectedSessionsData(siteId, startTime, intervalInMin);
                }
                Log.TraceEntryExit("EXIT: GetConnectedSessionsData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ConnectedSessionsData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Average logon duration, with the same latest-or-from-start choice and range rule as
        /// GetConnectedSessionsData. Only the DAO methods and the event key differ.
        /// </summary>
        public AverageLogonDurationData GetAverageLogonDurationData(string siteId, long startTime, int intervalInMin)
        {
            AverageLogonDurationData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetAverageLogonDurationData service called");
                const int ConnectionsDataHistoryIntervals = 60;
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                ValidateTimeRange(siteId, startTime, intervalInMin, ConnectionsDataHistoryIntervals);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                if (startTime == 0)
                {
                    data = dao.GetAverageLogonDurationDataLatest(siteId, intervalInMin,
                        ConnectionsDataHistoryIntervals);
                }
                else
                {
                    data = dao.GetAverageLogonDurationData(siteId, startTime, intervalInMin);
                }
                Log.TraceEntryExit("EXIT: GetAverageLogonDurationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.AverageLogonDurationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Paged VDI machine search. Only the session and the VDIMachines feature are checked here,
        /// and the rest of the configuration is left to the DAO.
        /// </summary>
        public PagingResult<VDIMachineDetailsData> SearchVDIMachines(SearchConfig<VDIMachineField> searchConfig)
        {
            // Starts as an empty result rather than null. A caller gets an empty page only if the
            // fault helper returns.
            PagingResult<VDIMachineDetailsData> data = new PagingResult<VDIMachineDetailsData>();
            try
            {
                Log.TraceEntryExit("ENTRY: SearchVDIMachines service called");
                ValidateSession();
                // The site comes from the search configuration, so a null configuration throws
                // here and is faulted.
                ValidateFeatureAvailability(searchConfig.SiteId, LicensableFeature.VDIMachines);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // Replaces the preset empty page with whatever the DAO returns.
                data = dao.SearchVDIMachines(searchConfig);
                Log.TraceEntryExit("EXIT: SearchVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Counts VDI machines matching the filters. filters is passed on unchecked, so the DAO
        /// decides what null or empty filters mean.
        /// </summary>
        public int GetNumberOfMatchingVDIMachines(string siteId, Collection<SearchCriterion<VDIMachineField>> filters)
        {
            int numMachines = 0;
            try
            {
                Log.TraceEntryExit("ENTRY: GetNumberOfMatchingVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.VDIMachines);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                numMachines = dao.GetNumberOfMatchingVDIMachines(siteId, filters);
                Log.TraceEntryExit("EXIT: GetNumberOfMatchingVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.NumberOfMatchingVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return numMachines;
        }

        /// <summary>
        /// Power operation on every VDI machine matching the filters except the excluded ids. No id
        /// list is required here, unlike the list-based power call, and no feature check runs.
        /// </summary>
        public void PerformPowerControlOperationOnAllVDIMachines(string operation, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnAllVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // The operation name is parsed inline, case-insensitively. An unknown name faults
                // after the session check, before the DAO is used.
                dao.PerformPowerControlOperationOnAllVdiMachines((PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true), siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnAllVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformPowerControlOperationOnAllVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        public void SendMessageToVDIMachines(string subject, string message, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToVDIMachines service called");
                // The machine id array is not checked here, unlike the single-site power and
                // maintenance calls, and is passed on as given.
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToMachines(machineIds, subject, message, siteId);

                Log.TraceEntryExit("EXIT: SendMessageToVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to every matching VDI machine except the excluded ids. Subject and message go to
        /// the DAO unchecked.
        /// </summary>
        public void SendMessageToAllVDIMachines(string subject, string message, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToAllVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToAllVdiMachines(subject, message, siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: SendMessageToAllVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToAllVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Maintenance mode for every matching VDI machine except the excluded ids. siteId is the
        /// only argument validated.
        /// </summary>
        public void SetMaintenanceModeOnAllVDIMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<VDIMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnAllVDIMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnAllVdiMachines(
                    inMaintenanceMode, siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnAllVDIMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SetMaintenanceModeOnAllVDIMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Paged connection search, guarded only by ValidateSession. The configuration goes to the
        /// DAO unchecked, null included.
        /// </summary>
        public PagingResult<ConnectionDetailsData> SearchConnections(ConnectionSearchConfig searchConfig)
        {
            PagingResult<ConnectionDetailsData> data = new PagingResult<ConnectionDetailsData>();
            try
            {
                Log.TraceEntryExit("ENTRY: SearchConnections service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchConnections(searchConfig);
                Log.TraceEntryExit("EXIT: SearchConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Power operation on the machines of listed connections. It uses the same empty-list
        /// rejection, parse and DAO method as the VDI and RDS list calls, under its own event key.
        /// </summary>
        public void PerformPowerControlOperationOnConnections(string operation, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnConnections service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidPowerOperationInput);
                }

                ValidateSession();
                PowerControlOperation operationEnum = (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformPowerControlOperationOnMachines(machineIds, operationEnum, siteId);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformPowerControlOperationOnConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Power operation on every connection that matches the filters within a named time range,
        /// except the excluded machine ids. siteId is the only argument checked before the session.
        /// </summary>
        public void PerformPowerControlOperationOnAllConnections(string operation, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnAllConnections service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                // The time range is parsed case-insensitively, before the operation name. An
                // invalid time range is therefore reported first.
                HistoricalSearchTimeRange range = (HistoricalSearchTimeRange)Enum.Parse(typeof (HistoricalSearchTimeRange), timeRange, true);
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // The operation text is parsed while this call's arguments are evaluated, after
                // the DAO object exists. An unknown name still fails before the DAO method runs.
                dao.PerformPowerControlOperationOnAllConnections((PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true), siteId, range, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnAllConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformPowerControlOperationOnAllConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Session operation on the sessions of listed connections. sessionIds is passed to the DAO
        /// as given, and the operation is parsed inline as an argument.
        /// </summary>
        public void PerformSessionControlOperationOnConnections(string operation, string siteId, string[] sessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformSessionControlOperationOnConnections service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformSessionControlOperationOnSessions(
                        sessionIds, (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), operation, true), siteId);

                Log.TraceEntryExit("EXIT: PerformSessionControlOperationOnConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformSessionControlOperationOnConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Session operation on every matching connection in the time range, except the excluded
        /// ids. As in the power variant, the range is parsed before the operation.
        /// </summary>
        public void PerformSessionControlOperationOnAllConnections(string operation, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformSessionControlOperationOnAllConnections service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                HistoricalSearchTimeRange range = (HistoricalSearchTimeRange)Enum.Parse(typeof (HistoricalSearchTimeRange), timeRange, true);
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformSessionControlOperationOnAllConnections((SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), operation, true), siteId, range, filters, excludedConnectionIds);

                Log.TraceEntryExit("EXIT: PerformSessionControlOperationOnAllConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformSessionControlOperationOnAllConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to the sessions of listed connections, through the same DAO method as
        /// SendMessageToSessions. Only siteId is checked.
        /// </summary>
        public void SendMessageToConnections(string subject, string message, string siteId, string[] sessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToConnections service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToSessions(sessionIds, subject, message, siteId);

                Log.TraceEntryExit("EXIT: SendMessageToConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to every matching connection in the time range. The range text must name a
        /// HistoricalSearchTimeRange member, ignoring case.
        /// </summary>
        public void SendMessageToAllConnections(string subject, string message, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedConnectionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToAllConnections service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                HistoricalSearchTimeRange range = (HistoricalSearchTimeRange)Enum.Parse(typeof (HistoricalSearchTimeRange), timeRange, true);
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToAllConnections(subject, message, siteId, range, filters, excludedConnectionIds);

                Log.TraceEntryExit("EXIT: SendMessageToAllConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToAllConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Maintenance mode on the machines of listed connections, with the same empty-list
        /// rejection as the VDI and RDS list calls.
        /// </summary>
        public void SetMaintenanceModeOnConnections(bool inMaintenanceMode, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnConnections service called");
                CheckForNullOrEmpty("siteId", siteId);
                if (machineIds == null || machineIds.Length == 0)
                {
                    throw new ArgumentException(ErrorMessages.InvalidMaintenanceOperationInput);
                }

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnMachines(inMaintenanceMode, machineIds, siteId);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SetMaintenanceModeOnConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Maintenance mode on every matching connection in the time range, except the excluded
        /// machine ids.
        /// </summary>
        public void SetMaintenanceModeOnAllConnections(bool inMaintenanceMode, string siteId, string timeRange, Collection<SearchCriterion<ConnectionField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnAllConnections service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                HistoricalSearchTimeRange range = (HistoricalSearchTimeRange)Enum.Parse(typeof (HistoricalSearchTimeRange), timeRange, true);
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnAllConnections(inMaintenanceMode, siteId, range, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnAllConnections service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SetMaintenanceModeOnAllConnections);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Paged session search, guarded only by ValidateSession. Like the other live searches, it
        /// starts from a preset empty page.
        /// </summary>
        public PagingResult<SessionDetailsData> SearchSessions(SearchConfig<SessionField> searchConfig)
        {
            PagingResult<SessionDetailsData> data = new PagingResult<SessionDetailsData>();
            try
            {
                Log.TraceEntryExit("ENTRY: SearchSessions service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchSessions(searchConfig);
                Log.TraceEntryExit("EXIT: SearchSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Counts sessions matching the filters. Unlike the machine counts, no feature check
        /// applies.
        /// </summary>
        public int GetNumberOfMatchingSessions(string siteId, Collection<SearchCriterion<SessionField>> filters)
        {
            int numSessions = 0;
            try
            {
                Log.TraceEntryExit("ENTRY: GetNumberOfMatchingSessions service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                numSessions = dao.GetNumberOfMatchingSessions(siteId, filters);
                Log.TraceEntryExit("EXIT: GetNumberOfMatchingSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.NumberOfMatchingSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return numSessions;
        }

        /// <summary>
        /// Session operation on every matching session except the excluded ids. The operation is
        /// parsed inline, after the DAO object is built.
        /// </summary>
        public void PerformSessionControlOperationOnAllSessions(string operation, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformSessionControlOperationOnAllSessions service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformSessionControlOperationOnAllSessions(
                        (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), operation, true), siteId, filters, excludedSessionIds);

                Log.TraceEntryExit("EXIT: PerformSessionControlOperationOnAllSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformSessionControlOperationOnAllSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to every matching session except the excluded ids. Subject and message are not
        /// validated.
        /// </summary>
        public void SendMessageToAllSessions(string subject, string message, string siteId, Collection<SearchCriterion<SessionField>> filters, Collection<string> excludedSessionIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToAllSessions service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToAllSessions(subject, message, siteId, filters, excludedSessionIds);

                Log.TraceEntryExit("EXIT: SendMessageToAllSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToAllSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }


        /// <summary>
        /// Paged RDS machine search, gated on RDSMachines through the configuration's SiteId. A
        /// null configuration fails when that property is read.
        /// </summary>
        public PagingResult<RDSMachineDetailsData> SearchRDSMachines(SearchConfig<RDSMachineField> searchConfig)
        {
            PagingResult<RDSMachineDetailsData> data = new PagingResult<RDSMachineDetailsData>();
            try
            {
                Log.TraceEntryExit("ENTRY: SearchRDSMachines service called");
                ValidateSession();
                ValidateFeatureAvailability(searchConfig.SiteId, LicensableFeature.RDSMachines);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchRDSMachines(searchConfig);
                Log.TraceEntryExit("EXIT: SearchRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Counts RDS machines matching the filters, after the site check and the RDSMachines
        /// feature check.
        /// </summary>
        public int GetNumberOfMatchingRDSMachines(string siteId, Collection<SearchCriterion<RDSMachineField>> filters)
        {
            int numMachines = 0;
            try
            {
                Log.TraceEntryExit("ENTRY: GetNumberOfMatchingRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                numMachines = dao.GetNumberOfMatchingRDSMachines(siteId, filters);
                Log.TraceEntryExit("EXIT: GetNumberOfMatchingRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.NumberOfMatchingRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return numMachines;
        }

        /// <summary>
        /// Power operation on every matching RDS machine except the excluded ids. As with the VDI
        /// variant, no feature check runs.
        /// </summary>
        public void PerformPowerControlOperationOnAllRDSMachines(string operation, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: PerformPowerControlOperationOnAllRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.PerformPowerControlOperationOnAllRdsMachines((PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), operation, true), siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: PerformPowerControlOperationOnAllRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.PerformPowerControlOperationOnAllRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to listed RDS machines. The id array goes unchecked to the same DAO method that
        /// the VDI list call uses.
        /// </summary>
        public void SendMessageToRDSMachines(string subject, string message, string siteId, string[] machineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToMachines(machineIds, subject, message, siteId);

                Log.TraceEntryExit("EXIT: SendMessageToRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Message to every matching RDS machine except the excluded ids. siteId is the only
        /// argument validated.
        /// </summary>
        public void SendMessageToAllRDSMachines(string subject, string message, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SendMessageToAllRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SendMessageToAllRdsMachines(subject, message, siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: SendMessageToAllRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SendMessageToAllRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Maintenance mode on every matching RDS machine except the excluded ids.
        /// </summary>
        public void SetMaintenanceModeOnAllRDSMachines(bool inMaintenanceMode, string siteId, Collection<SearchCriterion<RDSMachineField>> filters, Collection<string> excludedMachineIds)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: SetMaintenanceModeOnAllRDSMachines service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.SetMaintenanceModeOnAllRdsMachines(
                    inMaintenanceMode, siteId, filters, excludedMachineIds);

                Log.TraceEntryExit("EXIT: SetMaintenanceModeOnAllRDSMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SetMaintenanceModeOnAllRDSMachines);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Creates a saved machines view through ConsoleDao and returns the DAO's result, not the
        /// argument. The definition itself gets no check here.
        /// </summary>
        public ViewDefinition<MachineField> CreateMachinesViewDefinition(ViewDefinition<MachineField> viewDefinition)
        {
            ViewDefinition<MachineField> createdViewDefinition = null;
            try
            {
                Log.TraceEntryExit("ENTRY: CreateMachinesViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                createdViewDefinition = dao.CreateViewDefinition<MachineField>(viewDefinition);

                Log.TraceEntryExit("EXIT: CreateMachinesViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.CreateMachinesViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return createdViewDefinition;
        }

        /// <summary>
        /// Updates a saved machines view. Apart from ValidateSession, the definition goes to the
        /// DAO unchecked.
        /// </summary>
        public void UpdateMachinesViewDefinition(ViewDefinition<MachineField> viewDefinition)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: UpdateMachinesViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.UpdateViewDefinition<MachineField>(viewDefinition);

                Log.TraceEntryExit("EXIT: UpdateMachinesViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UpdateMachinesViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Deletes a saved machines view by id. The id goes to the DAO without a null or empty
        /// check.
        /// </summary>
        public void DeleteMachinesViewDefinition(string viewDefinitionId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: DeleteMachinesViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.DeleteViewDefinition<MachineField>(viewDefinitionId);

                Log.TraceEntryExit("EXIT: DeleteMachinesViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DeleteMachinesViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Sessions counterpart of CreateMachinesViewDefinition. The type argument SessionField
        /// picks the view kind in the generic ConsoleDao method.
        /// </summary>
        public ViewDefinition<SessionField> CreateSessionsViewDefinition(ViewDefinition<SessionField> viewDefinition)
        {
            ViewDefinition<SessionField> createdViewDefinition = null;
            try
            {
                Log.TraceEntryExit("ENTRY: CreateSessionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                createdViewDefinition = dao.CreateViewDefinition<SessionField>(viewDefinition);

                Log.TraceEntryExit("EXIT: CreateSessionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.CreateSessionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return createdViewDefinition;
        }

        /// <summary>
        /// Updates a saved sessions view through the generic ConsoleDao method, with no argument
        /// checks.
        /// </summary>
        public void UpdateSessionsViewDefinition(ViewDefinition<SessionField> viewDefinition)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: UpdateSessionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.UpdateViewDefinition<SessionField>(viewDefinition);

                Log.TraceEntryExit("EXIT: UpdateSessionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UpdateSessionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Deletes a saved sessions view by id, which is passed on unchecked as in the machines
        /// variant.
        /// </summary>
        public void DeleteSessionsViewDefinition(string viewDefinitionId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: DeleteSessionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.DeleteViewDefinition<SessionField>(viewDefinitionId);

                Log.TraceEntryExit("EXIT: DeleteSessionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DeleteSessionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Connections views use dedicated ConsoleDao methods and the ConnectionsViewDefinition
        /// type rather than the generic view methods.
        /// </summary>
        public ConnectionsViewDefinition CreateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition)
        {
            ConnectionsViewDefinition createdViewDefinition = null;
            try
            {
                Log.TraceEntryExit("ENTRY: CreateConnectionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                createdViewDefinition = dao.CreateConnectionsViewDefinition(viewDefinition);

                Log.TraceEntryExit("EXIT: CreateConnectionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.CreateConnectionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return createdViewDefinition;
        }

        /// <summary>
        /// Updates a saved connections view, with no argument checks.
        /// </summary>
        public void UpdateConnectionsViewDefinition(ConnectionsViewDefinition viewDefinition)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: UpdateConnectionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.UpdateConnectionsViewDefinition(viewDefinition);

                Log.TraceEntryExit("EXIT: UpdateConnectionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UpdateConnectionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Deletes a saved connections view by id, which is passed to the DAO unchecked.
        /// </summary>
        public void DeleteConnectionsViewDefinition(string viewDefinitionId)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: DeleteConnectionsViewDefinition service called");

                ValidateSession();

                ConsoleDao dao = new ConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.DeleteConnectionsViewDefinition(viewDefinitionId);

                Log.TraceEntryExit("EXIT: DeleteConnectionsViewDefinition service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.DeleteConnectionsViewDefinition);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Delivery groups of a site, from XDConsoleDao.GetSiteDeliveryGroups.
        /// GetCurrentDeliveryGroups at the end of the class returns the same type from a different
        /// DAO method.
        /// </summary>
        public SiteDeliveryGroupsData GetSiteDeliveryGroups(string siteId)
        {
            SiteDeliveryGroupsData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetSiteDeliveryGroups service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetSiteDeliveryGroups(siteId);

                Log.TraceEntryExit("EXIT: GetSiteDeliveryGroups service returning");
            }
            catch (Exception e)
            {
                // This records the event under GetSessionsTrend, not under a delivery-group key.
                ErrorHandler.RecordEvent(e, EventMessages.GetSessionsTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Paged delivery group statistics. The configuration supplies the site, start and end for
        /// the start–end license check, so a null configuration fails as those are read.
        /// </summary>
        public PagingResult<DeliveryGroupStatisticsData> SearchDeliveryGroupStatistics(DeliveryGroupStatisticsSearchConfig searchConfig)
        {
            PagingResult<DeliveryGroupStatisticsData> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchDeliveryGroupStatistics service called");

                ValidateSession();

                // The window comes from the search configuration's start and end times.
                ValidateTimeRange(searchConfig.SiteId, searchConfig.StartTime, searchConfig.EndTime);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchDeliveryGroupStatistics(searchConfig);

                Log.TraceEntryExit("EXIT: SearchDeliveryGroupStatistics service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetSessionsTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Session trend for a site, optionally narrowed to one delivery group. deliveryGroupId and
        /// intervalInMin go to the DAO without checks.
        /// </summary>
        public TrendData<SessionsTrendItem> GetSessionsTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            TrendData<SessionsTrendItem> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetSessionsTrend service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                // Runs after the session check, so the license cap applies only to valid sessions.
                ValidateTimeRange(siteId, startTime, endTime);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetSessionsTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: GetSessionsTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetSessionsTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Starts an export of the session trend and returns the report id from the DAO. After the
        /// license check, format, the optional data type and the sort field are parsed in that
        /// order, each ignoring case.
        /// </summary>
        public string ExportSessionsTrend(string reportName, string format, string siteId, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportSessionsTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                // An empty or null export data type means ExportTrendsCsvDataType.None. Any other
                // text must name a member, ignoring case.
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                HistoricalSessionField sortFieldEnum = (HistoricalSessionField)Enum.Parse(typeof(HistoricalSessionField), sortField, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // GetReportDownloadURL further down takes a report id string and parses it as a
                // GUID.
                reportId = dao.ExportSessionsTrend(reportName, formatEnum, siteId, deliveryGroupId, startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);

                Log.TraceEntryExit("EXIT: ExportSessionsTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportSessionsTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// Configuration events for a site between startTime and endTime, fetched after the
        /// start–end license check.
        /// </summary>
        public ConfigurationEventsData GetConfigurationEvents(string siteId, long startTime, long endTime)
        {
            ConfigurationEventsData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetConfigurationEvents service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetConfigurationEvents(siteId, startTime, endTime);

                Log.TraceEntryExit("EXIT: GetConfigurationEvents service returning");
            }
            catch (Exception e)
            {
                // Recorded under GetConnectionFailuresTrend.
                ErrorHandler.RecordEvent(e, EventMessages.GetConnectionFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Connection failure trend filtered by machine type and failure type. Both are parsed
        /// after the license check, machine type first.
        /// </summary>
        public ConnectionFailuresTrendData GetConnectionFailuresTrend(string siteId, string machineType, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            ConnectionFailuresTrendData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetConnectionFailuresTrend service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                MachineType machineTypeEnum = (MachineType)Enum.Parse(typeof(MachineType), machineType, true);
                ConnectionFailureType failureTypeEnum = (ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), failureType, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetConnectionFailuresTrend(siteId, machineTypeEnum, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: GetConnectionFailuresTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetConnectionFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Export of the connection failure trend. Five texts are parsed in order: format, data
        /// type, machine type, failure type and sort field. The first invalid one is the one
        /// reported.
        /// </summary>
        public string ExportConnectionFailuresTrend(string reportName, string format, string siteId, string machineType, string failureType, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportConnectionFailuresTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                MachineType machineTypeEnum = (MachineType)Enum.Parse(typeof(MachineType), machineType, true);
                // This line holds two statements: the failure type parse, then the start of the
                // sort field parse.
                ConnectionFailureType failureTypeEnum = (ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), failureType, true); HistoricalConnectionFailureField sortFieldEnum =
                    (HistoricalConnectionFailureField)Enum.Parse(typeof(HistoricalConnectionFailureField), sortField, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportConnectionFailuresTrend(reportName, formatEnum, siteId, machineTypeEnum, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);

                Log.TraceEntryExit("EXIT: ExportConnectionFailuresTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportConnectionFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// VDI failure trend. The steps run as site check, session, start–end range, VDIMachines
        /// feature, then the failure type parse.
        /// </summary>
        public FailuresTrendData<VDIMachineFailureType> GetFailedVDIMachinesTrend(string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            FailuresTrendData<VDIMachineFailureType> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedVDIMachinesTrend service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.VDIMachines);

                VDIMachineFailureType failureTypeEnum = (VDIMachineFailureType)Enum.Parse(typeof(VDIMachineFailureType), failureType, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFailedVDIMachinesTrend(siteId, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: GetFailedVDIMachinesTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetVDIMachineFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Export of the VDI failure trend. The sort field parses as HistoricalMachineFailureField,
        /// the enum the RDS export also uses.
        /// </summary>
        public string ExportFailedVDIMachinesTrend(string reportName, string format, string siteId, string failureType, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportFailedVDIMachinesTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.VDIMachines);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                VDIMachineFailureType failureTypeEnum = (VDIMachineFailureType)Enum.Parse(typeof(VDIMachineFailureType), failureType, true);
                HistoricalMachineFailureField sortFieldEnum =
                    (HistoricalMachineFailureField)Enum.Parse(typeof(HistoricalMachineFailureField), sortField, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportFailedVDIMachinesTrend(reportName, formatEnum, siteId, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);

                Log.TraceEntryExit("EXIT: ExportFailedVDIMachinesTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportVDIMachineFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// RDS failure trend, gated on RDSMachines, with the failure type parsed as
        /// RDSMachineFailureType.
        /// </summary>
        public FailuresTrendData<RDSMachineFailureType> GetFailedRDSMachinesTrend(string siteId, string failureType, string deliveryGroupId, long startTime, long endTime, int intervalInMin)
        {
            FailuresTrendData<RDSMachineFailureType> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetFailedRDSMachinesTrend service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                RDSMachineFailureType failureTypeEnum = (RDSMachineFailureType)Enum.Parse(typeof(RDSMachineFailureType), failureType, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetFailedRDSMachinesTrend(siteId, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: GetFailedRDSMachinesTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetRDSMachineFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Export of the RDS failure trend. It follows the VDI export step for step, with the RDS
        /// types.
        /// </summary>
        public string ExportFailedRDSMachinesTrend(string reportName, string format, string siteId, string failureType, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportFailedRDSMachinesTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                RDSMachineFailureType failureTypeEnum = (RDSMachineFailureType)Enum.Parse(typeof(RDSMachineFailureType), failureType, true);
                HistoricalMachineFailureField sortFieldEnum =
                    (HistoricalMachineFailureField)Enum.Parse(typeof(HistoricalMachineFailureField), sortField, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportFailedRDSMachinesTrend(reportName, formatEnum, siteId, failureTypeEnum, deliveryGroupId, startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);

                Log.TraceEntryExit("EXIT: ExportFailedRDSMachinesTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportRDSMachineFailuresTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// Logon performance trend with an optional baseline. The range is license-checked, but no
        /// feature check applies.
        /// </summary>
        public TrendData<LogonPerformanceTrendItem> GetLogonPerformanceTrend(string siteId, string deliveryGroupId, long startTime, long endTime, int intervalInMin, string baselineTimeRange)
        {
            TrendData<LogonPerformanceTrendItem> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetLogonPerformanceTrend service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                ValidateTimeRange(siteId, startTime, endTime);

                // An empty baseline gives null, meaning no baseline is requested. Otherwise the
                // text must name a member, ignoring case.
                LogonPerformanceBaselineTimeRange? baselineTimeRangeEnum = !string.IsNullOrEmpty(baselineTimeRange) ? (LogonPerformanceBaselineTimeRange)Enum.Parse(typeof(LogonPerformanceBaselineTimeRange), baselineTimeRange, true) : (LogonPerformanceBaselineTimeRange?)null;

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetLogonPerformanceTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin, baselineTimeRangeEnum);

                Log.TraceEntryExit("EXIT: GetLogonPerformanceTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetLogonPerformanceTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Export of the logon performance trend. format must parse, and the baseline stays
        /// optional as in the trend call. There is no sort field or data type here.
        /// </summary>
        public string ExportLogonPerformanceTrend(string reportName, string format, string siteId, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin, string baselineTimeRange)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportLogonPerformanceTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                LogonPerformanceBaselineTimeRange? baselineTimeRangeEnum = !string.IsNullOrEmpty(baselineTimeRange) ? (LogonPerformanceBaselineTimeRange)Enum.Parse(typeof(LogonPerformanceBaselineTimeRange), baselineTimeRange, true) : (LogonPerformanceBaselineTimeRange?)null;

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportLogOnPerformanceTrend(reportName, formatEnum, siteId, deliveryGroupId, startTime, endTime, intervalInMin, baselineTimeRangeEnum);

                Log.TraceEntryExit("EXIT: ExportLogonPerformanceTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportLogonPerformanceTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// RDS load evaluation trend, optionally narrowed by delivery group and machine. Those two
        /// ids go unchecked, and the RDSMachines feature is required.
        /// </summary>
        public RDSLoadEvaluationTrendData GetRDSLoadEvaluationTrend(string siteId, string deliveryGroupId, string machineId, long startTime, long endTime, int intervalInMin)
        {
            RDSLoadEvaluationTrendData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetRDSLoadEvaluationTrend service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRDSLoadEvaluationTrend(siteId, deliveryGroupId, machineId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: GetRDSLoadEvaluationTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetRDSLoadEvaluationTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Export of the RDS load trend. Only format is parsed, and there is no sort field or data
        /// type.
        /// </summary>
        public string ExportRDSLoadEvaluationTrend(string reportName, string format, string siteId, string deliveryGroupId, string machineId, long startTime,
            long endTime, int intervalInMin)
        {
            string reportId = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ExportRDSLoadEvaluationTrend service called");

                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ValidateTimeRange(siteId, startTime, endTime);

                ValidateFeatureAvailability(siteId, LicensableFeature.RDSMachines);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportRDSLoadEvaluationTrend(reportName, formatEnum, siteId, deliveryGroupId, machineId, startTime, endTime, intervalInMin);

                Log.TraceEntryExit("EXIT: ExportRDSLoadEvaluationTrend service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportRDSLoadEvaluationTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return reportId;
        }

        /// <summary>
        /// Machines in one delivery group of a site. Only siteId is checked, and deliveryGroupId
        /// goes to the DAO as given.
        /// </summary>
        public DeliveryGroupMachinesData GetMachinesInDeliveryGroup(string siteId, string deliveryGroupId)
        {
            DeliveryGroupMachinesData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetMachinesInDeliveryGroup service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachinesInDeliveryGroup(siteId, deliveryGroupId);

                Log.TraceEntryExit("EXIT: GetMachinesInDeliveryGroup service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetMachinesInDeliveryGroup);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Takes no input and returns nothing. Its only work is the ValidateSession call below, so
        /// a fault is the only signal it gives.
        /// </summary>
        public void KeepAlive()
        {
            try
            {
                Log.TraceEntryExit("ENTRY: KeepAlive service called");

                // Only refreshes the session and token check. It returns nothing and faults when
                // either check fails.
                ValidateSession();

                Log.TraceEntryExit("EXIT: KeepAlive service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.KeepAlive);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// License server alert data for a site, fetched after the site check and the session
        /// check.
        /// </summary>
        public LicenseServerAlertData GetLicenseServerAlertData(string siteId)
        {
            LicenseServerAlertData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetLicenseServerAlertData service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetLicenseServerAlertData(siteId);
                Log.TraceEntryExit("EXIT: GetLicenseServerAlertData service called");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetLicenseServerAlertData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Broker license statuses for a site, with the same checks as GetLicenseServerAlertData.
        /// </summary>
        public BrokerLicenseStatusesData GetBrokerLicenseStatusesData(string siteId)
        {
            BrokerLicenseStatusesData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetBrokerLicenseStatusesData service called");
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetBrokerLicenseStatusesData(siteId);
                Log.TraceEntryExit("EXIT: GetBrokerLicenseStatusesData service called");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetBrokerLicenseStatusesData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Machine search by token. tenantId goes to the DAO unchecked, and the token gets the same
        /// trimmed check as SearchUsers.
        /// </summary>
        public Collection<MachineSearchResultData> SearchMachines(string tenantId, string token)
        {
            Log.TraceEntryExit("ENTRY: SearchMachines service called");
            Collection<MachineSearchResultData> results = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.SearchToken, token.Trim());
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                results = dao.SearchMachines(tenantId, token);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: SearchMachines service returning");
            return results;
        }

        /// <summary>
        /// Primary details of a machine. A missing machine id is reported under the
        /// InvalidMachineName resource text, siteId is not checked, and failures go under Search.
        /// </summary>
        public MachineDetailsPrimaryData GetMachineDetailsPrimaryData(string machineId, string siteId)
        {
            Log.TraceEntryExit("ENTRY: GetMachineDetailsPrimaryData service called");
            MachineDetailsPrimaryData data = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.InvalidMachineName, machineId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineDetailsPrimaryData(machineId, siteId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetMachineDetailsPrimaryData service returning");
            return data;
        }

        /// <summary>
        /// Utilisation data for a machine, with the same checks and Search event key as
        /// GetMachineDetailsPrimaryData.
        /// </summary>
        public MachineUtilizationData GetMachineUtilizationData(string machineId, string siteId)
        {
            Log.TraceEntryExit("ENTRY: GetMachineUtilizationData service called");
            MachineUtilizationData data = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.InvalidMachineName, machineId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineUtilizationData(machineId, siteId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetMachineUtilizationData service returning");
            return data;
        }

        /// <summary>
        /// Session count data for a machine, with the same checks and event key as the machine
        /// detail calls beside it.
        /// </summary>
        public MachineSessionsCountData GetMachineSessionsCountData(string machineId, string siteId)
        {
            Log.TraceEntryExit("ENTRY: GetMachineSessionsCountData service called");
            MachineSessionsCountData data = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.InvalidMachineName, machineId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineSessionsCountData(machineId, siteId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetMachineSessionsCountData service returning");
            return data;
        }

        /// <summary>
        /// Infrastructure data for a machine, following the same pattern as the machine detail
        /// calls above it.
        /// </summary>
        public MachineInfrastructureData GetMachineInfrastructureData(string machineId, string siteId)
        {
            Log.TraceEntryExit("ENTRY: GetMachineInfrastructureData service called");
            MachineInfrastructureData data = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.InvalidMachineName, machineId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineInfrastructureData(machineId, siteId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetMachineInfrastructureData service returning");
            return data;
        }

        /// <summary>
        /// Hotfix data for a machine. Unlike the detail calls just above, both ids are checked
        /// under literal names, and failures go under HotfixData.
        /// </summary>
        public MachineHotfixesData GetMachineHotfixesData(string machineId, string siteId)
        {
            MachineHotfixesData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetMachineHotfixesData service called");
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineHotfixesData(machineId, siteId);
                Log.TraceEntryExit("EXIT: GetMachineHotfixesData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.HotfixData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Asks CommonConsoleDao to stop retrieving a user's virtual resources. The entry trace,
        /// written before the try, includes the userId.
        /// </summary>
        public void AbortUserVirtualResourcesRetrieval(string userId)
        {
            Log.TraceEntryExit("ENTRY: AbortUserVirtualResourcesRetrieval called for userId - {0}", userId);
            try
            {
                CheckForNullOrEmpty("userId", userId);
                ValidateSession();
                CommonConsoleDao dao = new CommonConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.AbortUserVirtualResourcesRetrieval(userId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserVirtualResources);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: AbortUserVirtualResourcesRetrieval returning");
        }

        /// <summary>
        /// Action availability for one farm session. The farm, machine and session ids are all
        /// required.
        /// </summary>
        public IMASessionActionAvailabilityData GetIMASessionActionAvailabilityData(string farmId, string machineId, string sessionId)
        {
            IMASessionActionAvailabilityData data = null;
            
            try
            {
                Log.TraceEntryExit("ENTRY: GetIMASessionActionAvailabilityData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserSessionActionAvailabilityData(farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetIMASessionActionAvailabilityData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserIMASessionActionAvailability);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Authorization and availability for one farm session, with the same three required ids.
        /// </summary>
        public IMASessionActionAuthorizationAndAvailabilityData GetIMASessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId)
        {
            IMASessionActionAuthorizationAndAvailabilityData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMASessionActionAuthorizationAndAvailabilityData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserSessionActionAuthorizationAndAvailabilityData(
                    farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetIMASessionActionAuthorizationAndAvailabilityData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserIMASessionActionAuthorizationAndAvailability);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Task manager action authorization for one farm session, with the same three required
        /// ids.
        /// </summary>
        public IMASessionTaskManagerActionAuthorizationData GetIMASessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId)
        {
            IMASessionTaskManagerActionAuthorizationData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: IMASessionTaskManagerActionAuthorizationData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserSessionTaskManagerActionAuthorizationData(
                    farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: IMASessionTaskManagerActionAuthorizationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserIMASessionTaskManagerActionAuthorization);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Applications running in a farm session. detailed goes straight to the DAO.
        /// </summary>
        public RunningIMAApplicationsData GetRunningIMAApplicationsData(string farmId, string machineId, string sessionId, bool detailed)
        {
            RunningIMAApplicationsData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRunningIMAApplicationsData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRunningApplicationsData(farmId, machineId, sessionId, detailed);

                Log.TraceEntryExit("EXIT: GetRunningIMAApplicationsData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RunningIMAApplications);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Processes running in a farm session. All three ids are required.
        /// </summary>
        public RunningIMAProcessesData GetRunningIMAProcessesData(string farmId, string machineId, string sessionId)
        {
            RunningIMAProcessesData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetRunningIMAProcessesData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetRunningProcessesData(farmId, machineId, sessionId);

                Log.TraceEntryExit("EXIT: GetRunningIMAProcessesData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.RunningIMAProcesses);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Changing data for a farm machine. Failures are recorded under IMAMachineDynamicData.
        /// </summary>
        public IMAMachineDynamicData GetIMAMachineDynamicData(string farmId, string machineId)
        {
            IMAMachineDynamicData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAMachineDynamicData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineDynamicData(farmId, machineId);
                Log.TraceEntryExit("EXIT: GetIMAMachineDynamicData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMAMachineDynamicData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Changing hardware data for a farm machine. The farm and machine ids are required.
        /// </summary>
        public IMAMachineHardwareDynamicData GetIMAMachineHardwareDynamicData(string farmId, string machineId)
        {
            IMAMachineHardwareDynamicData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAMachineHardwareDynamicData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineHardwareDynamicData(farmId, machineId);
                Log.TraceEntryExit("EXIT: GetIMAMachineHardwareDynamicData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMAMachineHardwareDynamicData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Hardware data for a farm machine. The farm and machine ids are required.
        /// </summary>
        public IMAMachineHardwareData GetIMAMachineHardwareData(string farmId, string machineId)
        {
            IMAMachineHardwareData data = null;
            
            try
            {
                Log.TraceEntryExit("ENTRY: GetIMAMachineHardwareData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetMachineHardwareData(farmId, machineId);
                Log.TraceEntryExit("EXIT: GetIMAMachineHardwareData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMAMachineHardwareData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Data for one farm session, from XAConsoleDao.GetSessionData.
        /// </summary>
        public IMASessionData GetIMASessionData(string farmId, string machineId, string sessionId)
        {
            IMASessionData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMASessionData service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetSessionData(farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetIMASessionData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMASessionData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return data;
        }

        /// <summary>
        /// Latency for a farm session. It is the farm counterpart of GetLatency and has its own
        /// IMALatency event key.
        /// </summary>
        public IMALatencyData GetIMALatency(string farmId, string machineId, string sessionId)
        {
            IMALatencyData latencyData = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetIMALatency service called");
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                latencyData = dao.GetLatency(farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetIMALatency service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.IMALatency);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return latencyData;
        }

        /// <summary>
        /// Ends an application in a farm session. All five arguments are required.
        /// </summary>
        public void EndIMAApplication(string farmId, string machineId, string sessionId, string applicationId,
            string applicationName)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: EndIMAApplication service called");

                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("applicationId", applicationId);
                CheckForNullOrEmpty("applicationName", applicationName);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.EndApplication(farmId, machineId, sessionId, applicationId, applicationName);

                Log.TraceEntryExit("EXIT: EndIMAApplication service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.EndIMAApplication);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Ends a process in a farm session. All five arguments are required.
        /// </summary>
        public void EndIMAProcess(string farmId, string machineId, string sessionId, string processId, string processName)
        {
            try
            {
                Log.TraceEntryExit("ENTRY: EndIMAProcess service called");

                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("processId", processId);
                CheckForNullOrEmpty("processName", processName);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.EndProcess(farmId, machineId, sessionId, processId, processName);

                Log.TraceEntryExit("EXIT: EndIMAProcess service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.EndIMAProcess);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
        }

        /// <summary>
        /// Returns the string XAConsoleDao produces for shadowing a farm session. farmId and
        /// sessionId are checked, and machineId is passed on as given.
        /// </summary>
        public string ShadowIMASession(string farmId, string machineId, string sessionId)
        {
            string psUrl = null;
            try
            {
                Log.TraceEntryExit("ENTRY: ShadowIMASession service called");

                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                psUrl = dao.ShadowSession(farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: ShadowIMASession service returning");

                // Returns from inside the try on success. The return after the catch is reached
                // only if the fault helper returns.
                return psUrl;
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ShadowIMASession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return psUrl;
        }

        /// <summary>
        /// Task manager icon bytes for an application in a farm session. Only a session is needed,
        /// not the request token.
        /// </summary>
        public byte[] GetIMATaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId)
        {
             byte[] icon = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetApplicationIcon service called");
                CheckForNullOrEmpty("siteId", farmId);
                CheckForNullOrEmpty("sessionId", sessionId);
                CheckForNullOrEmpty("applicationId", applicationId);
                ValidateSessionNoXsrfCheck();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                icon = dao.GetTaskManagerIcon(farmId, machineId, sessionId, applicationId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.XAGetIcon);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetApplicationIcon service returning ...");
            return icon;
        }

        /// <summary>
        /// Virtual resource data for one user on a delivery group. userId, siteId and
        /// deliveryGroupId are required, while machineId and sessionId are not checked.
        /// </summary>
        public UserFMAVirtualResourceData GetUserFMAVirtualResource(string userId, string siteId, string deliveryGroupId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("ENTRY: GetUserFMAVirtualResource service called");
            UserFMAVirtualResourceData data = null;
            try
            {
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("deliveryGroupId", deliveryGroupId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserFMAVirtualResource(userId, siteId, deliveryGroupId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetUserFMAVirtualResource service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserFMAVirtualResourceData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Farm counterpart of GetUserFMAVirtualResource. Here all four ids are required.
        /// </summary>
        public UserIMAVirtualResourceData GetUserIMAVirtualResource(string userId, string farmId, string machineId, string sessionId)
        {
            UserIMAVirtualResourceData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetUserIMAVirtualResource service called");
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XAConsoleDao dao = new XAConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserVirtualResource(userId, farmId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetUserIMAVirtualResource service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserIMAVirtualResourceData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Endpoint search by token, with the trimmed-token check. Failures go under
        /// SearchEndpoints.
        /// </summary>
        public Collection<SearchResultData> SearchEndpoints(string tenantId, string token)
        {
            Log.TraceEntryExit("ENTRY: SearchEndpoints called");
            Collection<SearchResultData> searchResult = null;
            try
            {
                CheckForNullOrEmpty(ErrorMessages.SearchToken, token.Trim());
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                searchResult = dao.SearchEndpoints(tenantId, token);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchEndpoints);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: SearchEndpoints returning");
            return searchResult;
        }

        /// <summary>
        /// Sessions of one endpoint, read from XDConsoleDao. The endpoint id is required.
        /// </summary>
        public EndpointSessionsData GetEndpointSessions(string endpointId)
        {
            Log.TraceEntryExit("ENTRY: GetEndpointSessions called");
            EndpointSessionsData data = null;
            
            try
            {
                CheckForNullOrEmpty("endpointId", endpointId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetEndpointSessions(endpointId);
            }
            catch(Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetEndpointSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            
            Log.TraceEntryExit("EXIT: GetEndpointSessions returning");
            return data;
           
        }

        /// <summary>
        /// Stops a pending retrieval of an endpoint's sessions. It shares the GetEndpointSessions
        /// event key with the retrieval itself.
        /// </summary>
        public void AbortEndpointSessionsRetrieval(string endpointId)
        {
            Log.TraceEntryExit("ENTRY: AbortEndpointSessionsRetrieval called for endpointId - {0}", endpointId);
            try
            {
                CheckForNullOrEmpty("endpointId", endpointId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                dao.AbortEndpointSessionsRetrieval(endpointId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetEndpointSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: AbortEndpointSessionsRetrieval returning");
        }
                
        /// <summary>
        /// One endpoint session, named by four ids that are all required.
        /// </summary>
        public EndpointSessionData GetEndpointSession(string endpointId,
            string siteId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("ENTRY: GetEndpointSession called");
            EndpointSessionData endpointSessionData = null;
            try
            {
                CheckForNullOrEmpty("endpointId", endpointId);
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);
                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                endpointSessionData =
                    dao.GetEndpointSession(endpointId, siteId, machineId, sessionId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetEndpointSession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetEndpointSession returning");
            return endpointSessionData;
        }

        /// <summary>
        /// Logon duration for an endpoint session. siteId and sessionId are required, and
        /// endpointId is passed on as given.
        /// </summary>
        public EndpointLogonDurationData GetEndpointLogonDurationData(string endpointId, string siteId, string sessionId)
        {
            EndpointLogonDurationData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetEndpointLogonDurationData service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetEndpointLogOnDurationData(endpointId, siteId, sessionId);

                Log.TraceEntryExit("EXIT: GetEndpointLogonDurationData service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.LogonDurationData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Whether further resources are available for a user, read through CommonConsoleDao.
        /// machineId and sessionId are not checked.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForFMA GetUserAdditionalResourcesAvailabilityForFMA(
            string userId, string siteId, string deliveryGroupId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("Entry: GetUserAdditionalResourcesAvailabilityForFMA is called");
            UserAdditionalResourcesAvailabilityForFMA data = null;

            try
            {
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("deliveryGroupId", deliveryGroupId);
                ValidateSession();

                CommonConsoleDao dao = new CommonConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserAdditionalResourcesAvailabilityForFMA(userId, siteId, deliveryGroupId, machineId, sessionId);

                Log.TraceEntryExit("Exit: GetUserAdditionalResourcesAvailabilityForFMA is returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserFMAVirtualResourceData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Farm counterpart of the call above, with all four ids required. Failures share the
        /// UserFMAVirtualResourceData key.
        /// </summary>
        public UserAdditionalResourcesAvailabilityForIMA GetUserAdditionalResourcesAvailabilityForIMA(
            string userId, string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("Entry: GetUserAdditionalResourcesAvailabilityForIMA is called");
            UserAdditionalResourcesAvailabilityForIMA data = null;

            try
            {
                CheckForNullOrEmpty("userId", userId);
                CheckForNullOrEmpty("farmId", farmId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();

                CommonConsoleDao dao = new CommonConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUserAdditionalResourcesAvailabilityForIMA(userId, farmId, machineId, sessionId);

                Log.TraceEntryExit("Exit: GetUserAdditionalResourcesAvailabilityForIMA is returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.UserFMAVirtualResourceData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Whether an endpoint has further sessions, keyed by four required ids. Failures share the
        /// GetEndpointSession key.
        /// </summary>
        public EndpointAdditionalSessionsAvailability GetEndpointAdditionalSessionsAvailability(string endpointId, string siteId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("ENTRY: GetEndpointAdditionalSessionsAvailability called");
            EndpointAdditionalSessionsAvailability additionalSessionsAvailability = null;

            try
            {
                CheckForNullOrEmpty("endpointId", endpointId);
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);
                CheckForNullOrEmpty("sessionId", sessionId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                additionalSessionsAvailability = dao.GetEndpointAdditionalSessionsAvailability(endpointId, siteId, machineId, sessionId);
                Log.TraceEntryExit("EXIT: GetEndpointAdditionalSessionsAvailability returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetEndpointSession);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return additionalSessionsAvailability;
        }

        /// <summary>
        /// Download URL for an exported report, found by its report id.
        /// </summary>
        public string GetReportDownloadURL(string reportId)
        {
            string url = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetReportDownloadURL service called");
                CheckForNullOrEmpty("reportId", reportId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                // Guid.Parse throws FormatException for text that is not a GUID. That exception is
                // faulted like any other.
                url = dao.GetReportDownloadUrl(Guid.Parse(reportId));

                Log.TraceEntryExit("EXIT: GetReportDownloadURL service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetReportUrl);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return url;
        }

        /// <summary>
        /// Paged historical session search, guarded only by ValidateSession. No site check or
        /// time-range check runs here.
        /// </summary>
        public PagingResult<HistoricalSessionData> SearchHistoricalSessions(HistoricalSessionSearchConfig searchConfig)
        {
            PagingResult<HistoricalSessionData> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchHistoricalSessions service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHistoricalSessions(searchConfig);
                Log.TraceEntryExit("EXIT: SearchHistoricalSessions service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchSessions);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Paged historical connection failure search, guarded only by ValidateSession.
        /// </summary>
        public PagingResult<HistoricalConnectionFailureData> SearchHistoricalConnectionFailures(HistoricalConnectionFailureSearchConfig searchConfig)
        {
            PagingResult<HistoricalConnectionFailureData> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchHistoricalConnectionFailures service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHistoricalConnectionFailures(searchConfig);
                Log.TraceEntryExit("EXIT: SearchHistoricalConnectionFailures service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ConnectionFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Paged historical VDI machine failure search, guarded only by ValidateSession.
        /// </summary>
        public PagingResult<HistoricalVDIMachineFailureData> SearchHistoricalVDIMachineFailures(HistoricalMachineFailureSearchConfig<VDIMachineFailureType> searchConfig)
        {
            PagingResult<HistoricalVDIMachineFailureData> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchHistoricalVDIMachineFailures service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHistoricalVDIMachineFailures(searchConfig);
                Log.TraceEntryExit("EXIT: SearchHistoricalVDIMachineFailures service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ConnectionFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Paged historical RDS machine failure search, guarded only by ValidateSession.
        /// </summary>
        public PagingResult<HistoricalRDSMachineFailureData> SearchHistoricalRDSMachineFailures(HistoricalMachineFailureSearchConfig<RDSMachineFailureType> searchConfig)
        {
            PagingResult<HistoricalRDSMachineFailureData> data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchHistoricalRDSMachineFailures service called");
                ValidateSession();

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHistoricalRDSMachineFailures(searchConfig);
                Log.TraceEntryExit("EXIT: SearchHistoricalRDSMachineFailures service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.MachineFailuresData);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Machine search within a site. The token gets the trimmed check, and the machine type is
        /// parsed after the session check.
        /// </summary>
        public Collection<SearchResultData> SearchSiteMachines(string siteId, string machineType, string token)
        {
            Collection<SearchResultData> searchResult = null;
            try
            {
                Log.TraceEntryExit("ENTRY: SearchSiteMachines service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty(ErrorMessages.SearchToken, token.Trim());

                ValidateSession();
                MachineType machineTypeEnum = (MachineType)Enum.Parse(typeof(MachineType), machineType, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                searchResult = dao.SearchSiteMachines(siteId, machineTypeEnum, token);
                Log.TraceEntryExit("EXIT: SearchSiteMachines service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.Search);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            return searchResult;
        }

        /// <summary>
        /// Users assigned to one machine of a site. Both ids are required.
        /// </summary>
        public UsersAssignedToDesktopData GetUsersAssignedToDesktop(string siteId, string machineId)
        {
            UsersAssignedToDesktopData data = null;

            try
            {
                Log.TraceEntryExit("ENTRY: GetUsersAssignedToDesktop service called");
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("machineId", machineId);

                ValidateSession();
                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetUsersAssignedToDesktop(siteId, machineId);
                Log.TraceEntryExit("EXIT: GetUsersAssignedToDesktop service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetUsersAssignedToDesktop);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }

        /// <summary>
        /// Hosted application usage trend for a site, gated on HostedAppsUsage. No time-range
        /// license check runs, unlike the session trends.
        /// </summary>
        public TrendData<HostedAppsUsageTrendItem> GetHostedAppsUsageTrend(string siteId, string deliveryGroupId, long startTime, long endTime,
            int intervalInMin)
        {
            Log.TraceEntryExit("ENTRY: GetHostedAppsUsageTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin) called...");
            TrendData<HostedAppsUsageTrendItem> data = null;
            
            try
            {
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetHostedAppsUsageTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.HostedAppsUsageTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: GetHostedAppsUsageTrend(siteId, deliveryGroupId, startTime, endTime, intervalInMin) returning...");
            return data;
        }

        /// <summary>
        /// Paged hosted app usage statistics. It checks the configuration, its SiteId, the session
        /// and the HostedAppsUsage feature, in that order.
        /// </summary>
        public PagingResult<HostedAppsUsageStatisticsData> SearchHostedAppsUsageStatistics(HostedAppsUsageStatisticsSearchConfig searchConfig)
        {
            Log.TraceEntryExit("ENTRY: SearchHostedAppsUsageStatistics(searchConfig) called...");
            PagingResult<HostedAppsUsageStatisticsData> data = null;
            try
            {
                // A null configuration is rejected before its SiteId is read, so the next line
                // cannot dereference null.
                CheckForNull("searchConfig", searchConfig);
                CheckForNullOrEmpty("siteId", searchConfig.SiteId);

                ValidateSession();
                ValidateFeatureAvailability(searchConfig.SiteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHostedAppsUsageStatistics(searchConfig);
            }
            catch(Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchHostedAppsUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: SearchHostedAppsUsageStatistics(searchConfig) returning...");
            return data;
        }

        /// <summary>
        /// Export of the hosted apps usage trend. After the feature check, format, data type and
        /// sort field are parsed in that order.
        /// </summary>
        public string ExportHostedAppsUsageTrend(string reportName, string format, string siteId,
            string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            Log.TraceEntryExit("ENTRY: ExportHostedAppsUsageTrend(reportName, format, siteId, deliveryGroupId, startTime, endTime, intervalInMin) called...");
            // Starts as the empty string rather than null, unlike the trend exports above.
            string reportId = string.Empty;
            try
            {
                CheckForNullOrEmpty("siteId", siteId);
                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                HostedAppsUsageStatisticsField sortFieldEnum = (HostedAppsUsageStatisticsField)Enum.Parse(typeof(HostedAppsUsageStatisticsField), sortField, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportHostedAppsUsageTrend(reportName, formatEnum, siteId, deliveryGroupId,
                    startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportHostedAppsUsageTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: ExportHostedAppsUsageTrend(reportName, format, siteId, deliveryGroupId, startTime, endTime, intervalInMin) returning...");
            return reportId;
        }

        /// <summary>
        /// Hosted app search by token. The token is checked as given, not trimmed, so a
        /// whitespace-only token passes here, unlike in SearchUsers.
        /// </summary>
        public Collection<HostedAppSearchResultData> SearchHostedApps(string siteId, string token)
        {
            Log.TraceEntryExit("ENTRY: SearchHostedApps(siteId, token) called...");
            Collection<HostedAppSearchResultData> data = null;
            try
            {
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("token",token);

                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchHostedApps(siteId, token);
            }
            catch(Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchHostedApps);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: SearchHostedApps(siteId, token) returning...");
            return data;
        }

        /// <summary>
        /// Delivery groups that offer one hosted app. The site and app ids are required, and so is
        /// the HostedAppsUsage feature.
        /// </summary>
        public HostedAppDeliveryGroupsData GetHostedAppDeliveryGroups(string siteId, string appId)
        {
            Log.TraceEntryExit("ENTRY: GetHostedAppDeliveryGroups(siteId, appId) called...");
            HostedAppDeliveryGroupsData data = null;
            try
            {
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("appId", appId);

                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetHostedAppDeliveryGroups(siteId, appId);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.HostedAppDeliveryGroups);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: GetHostedAppDeliveryGroups(siteId, appId) returning...");
            return data;
        } 
        
        /// <summary>
        /// Usage trend for one hosted app. deliveryGroupId and the time arguments go unchecked, and
        /// no range check applies.
        /// </summary>
        public TrendData<HostedAppUsageTrendItem> GetHostedAppUsageTrend(string siteId, string appId, string deliveryGroupId, long startTime,
            long endTime, int intervalInMin)
        {
            Log.TraceEntryExit("ENTRY: GetHostedAppUsageTrend(siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin) called...");
            TrendData<HostedAppUsageTrendItem> data = null;

            try
            {
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("appId", appId);

                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetHostedAppUsageTrend(siteId, appId, deliveryGroupId, startTime, endTime,
                    intervalInMin);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.HostedAppUsageTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: GetHostedAppUsageTrend(siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin) called...");
            return data;
        }

        /// <summary>
        /// Paged per-user usage statistics for hosted apps, with the same checks as
        /// SearchHostedAppsUsageStatistics.
        /// </summary>
        public PagingResult<UserBasedHostedAppUsageStatisticsData> SearchUserBasedHostedAppUsageStatistics(UserBasedHostedAppUsageStatisticsSearchConfig searchConfig)
        {
            Log.TraceEntryExit("ENTRY: SearchUserBasedHostedAppUsageStatistics(searchConfig) called...");
            PagingResult<UserBasedHostedAppUsageStatisticsData> data = null;

            try
            {
                CheckForNull("searchConfig", searchConfig);
                CheckForNullOrEmpty("siteId", searchConfig.SiteId);

                ValidateSession();
                ValidateFeatureAvailability(searchConfig.SiteId, LicensableFeature.HostedAppsUsage);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchUserBasedHostedAppUsageStatistics(searchConfig);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchUserBasedHostedAppUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: SearchUserBasedHostedAppUsageStatistics(searchConfig) returning...");
            return data;
        }

        /// <summary>
        /// Export of one hosted app's usage trend. The sort field parses as
        /// UserBasedHostedAppUsageStatisticsField.
        /// </summary>
        public string ExportHostedAppUsageTrend(string reportName, string format, string siteId, string appId,
            string deliveryGroupId, long startTime, long endTime, int intervalInMin, string sortField, bool ascending, string exportTrendsDataType)
        {
            Log.TraceEntryExit("ENTRY: ExportHostedAppsUsageTrend(reportName, format, siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin) called...");

            string reportId = string.Empty;
            try
            {
                CheckForNullOrEmpty("siteId", siteId);
                CheckForNullOrEmpty("appId", appId);
                ValidateSession();
                ValidateFeatureAvailability(siteId, LicensableFeature.HostedAppsUsage);

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                UserBasedHostedAppUsageStatisticsField sortFieldEnum = (UserBasedHostedAppUsageStatisticsField)Enum.Parse(typeof(UserBasedHostedAppUsageStatisticsField), sortField, true);

                XDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportHostedAppUsageTrend(reportName, formatEnum, siteId, appId, deliveryGroupId, 
                    startTime, endTime, intervalInMin, sortFieldEnum, ascending, exportTrendsCsvDataTypeTypeEnum);
            }

            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportHostedAppUsageTrend);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: ExportHostedAppsUsageTrend(reportName, format, siteId, appId, deliveryGroupId, startTime, endTime, intervalInMin) returning...");
            return reportId;
        }

        /// <summary>
        /// Paged desktop OS VM usage statistics. The configuration and its SiteId are checked, but
        /// no feature check runs.
        /// </summary>
        public PagingResult<DesktopOSVMUsageStatisticsData> SearchDesktopOSVMUsageStatistics(DesktopOSVMUsageStatisticsSearchConfig searchConfig)
        {
            Log.TraceEntryExit("ENTRY: SearchDesktopOSVMUsageStatistics(searchConfig) called...");
            PagingResult<DesktopOSVMUsageStatisticsData> data = null;
            try
            {
                CheckForNull("searchConfig", searchConfig);
                CheckForNullOrEmpty("siteId", searchConfig.SiteId);

                ValidateSession();
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchDesktopOSVMUsageStatistics(searchConfig);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchDesktopOSVMUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: SearchDesktopOSVMUsageStatistics(searchConfig) returning...");
            return data;
        }

        /// <summary>
        /// Paged server OS VM usage statistics, checked the same way as the desktop variant.
        /// </summary>
        public PagingResult<ServerOSVMUsageStatisticsData> SearchServerOSVMUsageStatistics(ServerOSVMUsageStatisticsSearchConfig searchConfig)
        {
            Log.TraceEntryExit("ENTRY: SearchServerOSVMUsageStatistics(searchConfig) called...");
            PagingResult<ServerOSVMUsageStatisticsData> data = null;
            try
            {
                CheckForNull("searchConfig", searchConfig);
                CheckForNullOrEmpty("siteId", searchConfig.SiteId);

                ValidateSession();
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.SearchServerOSVMUsageStatistics(searchConfig);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.SearchServerOSVMUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            Log.TraceEntryExit("EXIT: SearchServerOSVMUsageStatistics(searchConfig) returning...");
            return data;
        }

        /// <summary>
        /// Export of server OS VM usage statistics. reportName, format and siteId must be
        /// non-empty, and deliveryGroupId is passed on unchecked.
        /// </summary>
        public string ExportServerOSVMUsageStatistics(string reportName, string format, string siteId, string deliveryGroupId, string sortField, bool ascending, string exportTrendsDataType)
        {
            Log.TraceEntryExit("ENTRY: ExportServerOSVMUsageStatistics( reportName, format, siteId, deliveryGroupId, sortField, ascending) called...");

            string reportId = string.Empty;
            try
            {
                CheckForNullOrEmpty("reportName", reportName);
                CheckForNullOrEmpty("format", format);
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                // The data type is parsed before the format here, so an invalid data type is
                // reported first. The sort field is passed as raw text, not parsed to an enum.
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);
                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportServerOSVMUsageStatistics(reportName, formatEnum, siteId,
                    deliveryGroupId, sortField, ascending, exportTrendsCsvDataTypeTypeEnum);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportServerOSVMUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: ExportServerOSVMUsageStatistics( reportName, format, siteId, deliveryGroupId, sortField, ascending) returning...");
            return reportId;
        }

        /// <summary>
        /// Export of desktop OS VM usage statistics. Here format is parsed before the data type,
        /// and sortField is passed on as text.
        /// </summary>
        public string ExportDesktopOSVMUsageStatistics(string reportName, string format, string siteId, string deliveryGroupId, string sortField, bool ascending, string exportTrendsDataType)
        {
            Log.TraceEntryExit("ENTRY: ExportDesktopOSVMUsageStatistics( reportName, format, siteId, deliveryGroupId, sortField, ascending) called...");

            string reportId = string.Empty;
            try
            {
                CheckForNullOrEmpty("reportName", reportName);
                CheckForNullOrEmpty("format", format);
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                ExportFormat formatEnum = (ExportFormat)Enum.Parse(typeof(ExportFormat), format, true);
                ExportTrendsCsvDataType exportTrendsCsvDataTypeTypeEnum = string.IsNullOrEmpty(exportTrendsDataType) ? ExportTrendsCsvDataType.None : (ExportTrendsCsvDataType)Enum.Parse(typeof(ExportTrendsCsvDataType), exportTrendsDataType, true);

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                reportId = dao.ExportDesktopOSVMUsageStatistics(reportName, formatEnum, siteId,
                    deliveryGroupId, sortField, ascending, exportTrendsCsvDataTypeTypeEnum);
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.ExportDesktopOSVMUsageStatistics);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }
            Log.TraceEntryExit("EXIT: ExportServerOSVMUsageStatistics( reportName, format, siteId, deliveryGroupId, sortField, ascending) returning...");
            return reportId;
        }

        /// <summary>
        /// Current delivery groups of a site, from XDConsoleDao.GetCurrentDeliveryGroups, with only
        /// the site check.
        /// </summary>
        public SiteDeliveryGroupsData GetCurrentDeliveryGroups(string siteId)
        {
            SiteDeliveryGroupsData data = null;
            try
            {
                Log.TraceEntryExit("ENTRY: GetCurrentDeliveryGroups service called");
                CheckForNullOrEmpty("siteId", siteId);

                ValidateSession();

                IXDConsoleDao dao = new XDConsoleDao(LogOnSessionFactory.Instance.GetCurrent());
                data = dao.GetCurrentDeliveryGroups(siteId);

                Log.TraceEntryExit("EXIT: GetCurrentDeliveryGroups service returning");
            }
            catch (Exception e)
            {
                ErrorHandler.RecordEvent(e, EventMessages.GetCurrentDeliveryGroups);
                ErrorHandler.ThrowFaultException(e, GetCultureInfo());
            }

            return data;
        }
    }
}
