/*
 * Reads and acts on XenApp farm data for the signed-in console user: sessions, servers, published
 * applications, profiles, policies, performance counters, and session actions such as logoff,
 * disconnect, messaging, ending tasks and shadowing. Farm calls get their connector from the
 * SessionConnectorFactory built from the user's LogOnSession, and that same session supplies the
 * farm table, per-machine license maps and the remote assistance ticket cache. Machine-level data
 * goes through a second path: GetServerWinRMConnector first resolves the server record through the
 * farm connector, then builds a VDAMachineDao for that server, so a server the farm cannot resolve
 * fails with NotFoundException before any machine call. Authorization is derived per session by
 * collecting the folder paths of the session's published applications and handing them to the
 * farm's privilege object. Session ids arrive as text and are parsed as invariant-culture
 * integers.
 */
namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Web;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;
    using Obrotro.Dmc.Vda.Command;
    using Obrotro.Dmc.WebService.Wmi;
    using Obrotro.XenApp.Commands;
    using Obrotro.XenApp.Service;

    /// <summary>
    /// Director Console Data Access Object
    /// </summary>
    public class XAConsoleDao : IXAConsoleDao
    {
        /// <summary>
        /// launch app url base
        /// </summary>
        private const string launchAppUrlBase = "exportfile/exportfile.aspx?id=";

        /// <summary>
        /// Session Data object
        /// </summary>
        private LogOnSession sessionData;

        /// <summary>
        /// The session connector factory for which this class was initialized
        /// </summary>
        private SessionConnectorFactory connectorFactory;

        /// <summary>
        /// Initializes a new instance of the XAConsoleDao class
        /// </summary>
        /// <param name="sessionData">Session Data for the current user</param>
        public XAConsoleDao(LogOnSession sessionData)
        {
            // The same LogOnSession is held here and given to the factory, so the farm table,
            // license maps and RA ticket cache read by the methods below belong to the user whose
            // logon created this instance.
            this.sessionData = sessionData;

            // Create a factory for creating connectors lazily. 
            this.connectorFactory = new SessionConnectorFactory(sessionData);
        }

        /// <summary>
        /// Returns authorization data for the current user on the specified session
        /// </summary>
        /// <param name="farmId">Farm object id</param>
        /// <param name="machineId">Machine GUID</param>
        /// <param name="sessionId">Session GUID</param>
        /// <returns>IMA Authorization object</returns>       
        public HashSet<AuthorizableIMAAction> GetAuthorizationData(string farmId, string machineId, string sessionId)
        {
            // The result comes in two steps: GetSessionFolderPaths queries the farm for the
            // session and its published applications, then the farm's privilege object maps those
            // folder paths to the actions this user may perform. GetSessionData,
            // GetUserSessionActionAuthorizationAndAvailabilityData and
            // GetUserSessionTaskManagerActionAuthorizationData each build their flags from this
            // set.
            Log.TraceEntryExit("XAConsoleDao GetAuthorizationData() called");

            // Return empty set of authorized actions by default (no actions allowed if farmId is not found)
            HashSet<AuthorizableIMAAction> authorizedActions = new HashSet<AuthorizableIMAAction>();

            // The folder paths are fetched before the farm id is checked, so the session and
            // application queries run even when the farm turns out to be absent from FarmsById. A
            // session that cannot be found yields an empty array rather than an exception.
            string[] appFolderPaths = this.GetSessionFolderPaths(farmId, machineId, sessionId);

            FarmInfo farm;
            // A farm id missing from FarmsById leaves the empty set in place, so every Contains
            // check made by callers comes out false and no action is offered.
            if (this.sessionData.FarmsById.TryGetValue(farmId, out farm))
            {
                authorizedActions = farm.Privilege.GetPrivileges(appFolderPaths);
            }

            Log.TraceEntryExit("XAConsoleDao GetAuthorizationData() returning");

            return authorizedActions;
        }

        /// <summary>
        /// Gets the authorization date for the current user across the farms he has access.
        /// </summary>
        /// <returns>map of AuthorizableIMAAction and a flag indicating if the action is authorized across the farms</returns>
        public Map<AuthorizableIMAAction, bool> GetAuthorizationDataAcrossFarms()
        {
            // Unlike GetAuthorizationData this needs no session: the answer depends only on the
            // administrator types of the farms in the logon session.
            Log.TraceEntryExit("XAConsoleDao GetAuthorizationDataAcrossFarms() called");

            // Only true entries are ever added; an action missing from the map means it is not
            // authorized, and the map stays empty when no farm qualifies.
            Map<AuthorizableIMAAction, bool> authorizedActions = new Map<AuthorizableIMAAction, bool>();

            // Return empty set of authorized actions by default (no actions allowed if farm is not found)
            FarmInfo farm = this.sessionData.FarmsById.Values.Where(farmInfo => farmInfo.Privilege.TypeOfAdministrator != AdministratorType.ViewOnly).FirstOrDefault();

            // One qualifying farm is enough. Example: with two farms whose administrator types are
            // ViewOnly and something other than ViewOnly, the second is picked and all six actions
            // are granted; with only ViewOnly farms, farm is null and the empty map is returned.
            if (farm != null)
            {
                // The six actions are granted as a block; the privilege object is consulted only
                // for TypeOfAdministrator here, not through GetPrivileges as in
                // GetAuthorizationData.
                authorizedActions.Add(AuthorizableIMAAction.EndingApplication, true);
                authorizedActions.Add(AuthorizableIMAAction.EndingProcess, true);
                authorizedActions.Add(AuthorizableIMAAction.LogOff, true);
                authorizedActions.Add(AuthorizableIMAAction.Disconnect, true);
                authorizedActions.Add(AuthorizableIMAAction.SendingMessage, true);
                authorizedActions.Add(AuthorizableIMAAction.Shadowing, true);
            }

            Log.TraceEntryExit("XAConsoleDao GetAuthorizationDataAcrossFarms() returning");

            return authorizedActions;
        }

        /// <summary>
        /// Gets the running application list in a IMA session
        /// </summary>
        /// <param name="userId">The active user id</param>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">Machine Id</param>
        /// <param name="sessionId">Session Id</param>
        /// <returns>Returns the IMA virtual resource containing the running application list</returns>
        public UserIMAVirtualResourceData GetUserVirtualResource(string userId, string farmId, string machineId, string sessionId)
        {
            // Fetches the farm's records for one session, merges them into a single resource
            // through GetXenAppSessionDetails, names and sorts its running apps, and attaches the
            // machine's license data. UserId is set first so it is present even when no session is
            // found.
            Log.TraceEntryExit("XAConsoleDao GetUserVirtualResource(string userId, string farmId, string machineId, string sessionId) called");

            UserIMAVirtualResourceData returnData = new UserIMAVirtualResourceData();
            returnData.UserId = userId;

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            // Here int.Parse runs inside the lambda, so a non-numeric session id fails while
            // Invoke executes it, and what the caller then sees depends on how Invoke treats
            // exceptions.
            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, int.Parse(sessionId, CultureInfo.InvariantCulture)));

            // The indexer is used here instead of TryGetValue, so this method does not fall back
            // on an unknown farm id the way GetAuthorizationData does; the farm is needed for its
            // Name in the trace and for FarmLicenseMap.
            FarmInfo farm = this.sessionData.FarmsById[farmId];
            // A null result, null Sessions or an empty list all leave VirtualResource null while
            // UserId stays set, so callers must check VirtualResource before use.
            if (sessionResults == null || sessionResults.Sessions == null || sessionResults.Sessions.Count() == 0)
            {
                returnData.VirtualResource = null;
                Log.TraceMsg("No Session objects returned in farm {0}", farm.Name);
            }
            else
            {
                Dictionary<string, IMAVirtualResourceData> userSessions;
                Dictionary<string, XAApplication> applications;
                // Groups the records by server and session id and collects the catalog entries,
                // keyed by browser name, of every app those records name.
                GetXenAppSessionDetails(farmId, xenAppConnector, sessionResults, out userSessions, out applications);

                // The key is built the same way GetXenAppSessionDetails builds it: server name,
                // "@", session id. Example: machineId "SRV01" and sessionId "7" give "SRV01@7". It
                // matches only when machineId equals the record's ServerName exactly and sessionId
                // is in the plain form the number formats to; "07" parses to 7 but gives the key
                // "SRV01@07", and the Dictionary indexer then throws KeyNotFoundException.
                string keyId = machineId + "@" + sessionId;
                returnData.VirtualResource = userSessions[keyId];
                foreach (XAApplicationData app in returnData.VirtualResource.RunningApps)
                {
                    // Apps whose browser name has no catalog entry keep the DisplayName they were
                    // created with, which GetXenAppSessionDetails does not set.
                    if (applications.ContainsKey(app.BrowserName))
                    {
                        XAApplication application = applications[app.BrowserName];
                        app.DisplayName = application.DisplayName;
                    }
                }

                // Sorting is by display name, then browser name. If a DisplayName is null, the
                // default string comparer puts it before any text; e.g. apps with display names
                // "Word", null (browser name "Calc") and "Excel" end up ordered Calc, Excel, Word.
                returnData.VirtualResource.RunningApps = returnData.VirtualResource.RunningApps.OrderBy(app => app.DisplayName).ThenBy(app => app.BrowserName).ToCollection();

                //// Update configuration-dependent portions of data for use by views:
                Map<string, bool> machineAuthorizationData;
                // License data is keyed by machine id; a machine absent from FarmLicenseMap leaves
                // LicensedPluginsAuthorizationData as the resource was built with.
                if (farm.FarmLicenseMap.TryGetValue(machineId, out machineAuthorizationData))
                {
                    returnData.VirtualResource.LicensedPluginsAuthorizationData = machineAuthorizationData;
                }
            }

            Log.TraceEntryExit("XAConsoleDao GetUserVirtualResource(string userId, string farmId, string machineId, string sessionId) returning");

            return returnData;
        }

        /// <summary>
        /// Gets the list of running application in all the session present on a server for a user
        /// </summary>
        /// <param name="farmId">farm Id</param>
        /// <param name="userName">user Id</param>
        /// <param name="domain">user Domain</param>
        /// <param name="sessionData">session data</param>
        /// <param name="asyncObjectSearch">async search object</param>
        /// <param name="connectorFactory">The connector factory to use when creating connectors</param>
        /// <param name="cancellationToken">Cancellation token for this particular operation</param>
        public static void GetUserVirtualResources(string farmId, string userName, string domain, LogOnSession sessionData, AsyncObjectSearch asyncObjectSearch, SessionConnectorFactory connectorFactory, CancellationToken cancellationToken)
        {
            // Fills the given AsyncObjectSearch with one farm's sessions for a user, split into
            // desktop and application sessions. Being static, it works only from the session data
            // and factory passed in, not from instance fields.
            Log.TraceEntryExit("XAConsoleDao GetUserVirtualResources called");

            // Cancellation is checked only here; once the farm query starts, the token is not
            // consulted again.
            if (cancellationToken.IsCancellationRequested)
            {
                Log.TraceMsg("Cancellation has been requested so cancelling this operation");
                return;
            }

            XAUserVirtualResourcesData returnData = new XAUserVirtualResourcesData();

            // The farm lookup sits outside the try block, so an unknown farm id escapes to the
            // caller and the search object is not updated.
            FarmInfo farm = sessionData.FarmsById[farmId];
            try
            {
                ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);
                GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(domain, userName));
                if (sessionResults == null || sessionResults.Sessions == null || sessionResults.Sessions.Count() == 0)
                {
                    Log.TraceMsg("No Session objects returned in farm {0}", farm.Name);
                    // Returning here skips the assignment at the end, so when the user has no
                    // sessions in this farm the search object keeps whatever
                    // XAUserVirtualResourcesData it already held.
                    return;
                }
                else
                {
                    Dictionary<string, IMAVirtualResourceData> userSessions;
                    Dictionary<string, XAApplication> applications;
                    GetXenAppSessionDetails(farmId, xenAppConnector, sessionResults, out userSessions, out applications);

                    // Each merged session is classified and enriched in place; the same objects
                    // are then added to the result lists.
                    foreach (IMAVirtualResourceData userSession in userSessions.Values)
                    {
                        // Desktop sessions and app sessions are separated by the catalog type of
                        // the session's apps: one published desktop among them makes it a desktop
                        // session. A session with no apps, or none found in the catalog, is filed
                        // as an app session.
                        bool isDesktopOS = false;
                        if (userSession.RunningApps.Count > 0)
                        {
                            foreach (XAApplicationData app in userSession.RunningApps)
                            {
                                if (applications.ContainsKey(app.BrowserName))
                                {
                                    XAApplication application = applications[app.BrowserName];
                                    app.DisplayName = application.DisplayName;
                                    // The |= keeps the flag once set: a single app whose catalog
                                    // type is ServerDesktop marks the whole session as desktop
                                    // even if the other apps are not. An app whose ApplicationType
                                    // has no value does not count.
                                    isDesktopOS |= (application.ApplicationType.HasValue && (application.ApplicationType.Value == ApplicationType.ServerDesktop));
                                }
                            }

                            // Sorted the same way as in GetUserVirtualResource; sessions without
                            // apps skip the sort.
                            userSession.RunningApps = userSession.RunningApps.OrderBy(app => app.DisplayName).ThenBy(app => app.BrowserName).ToCollection();
                        }

                        if (isDesktopOS)
                        {
                            returnData.DesktopSessions.Add(userSession);
                        }
                        else
                        {
                            returnData.AppSessions.Add(userSession);
                        }

                        //// Update configuration-dependent portions of data for use by views
                        Map<string, bool> machineAuthorizationData;
                        if (farm.FarmLicenseMap.TryGetValue(userSession.MachineId, out machineAuthorizationData))
                        {
                            userSession.LicensedPluginsAuthorizationData = machineAuthorizationData;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed. Sessions already classified before the
                // failure stay in returnData, which is still stored below, so the search can
                // receive a partial list.
                Log.TraceErr("exception while retrieving sessions infomration from Farm : {0} @ Exception : {1}", farm.Name, e.ToString());
            }

            // Reached on success and after a caught exception, but not on cancellation or on the
            // no-sessions return.
            asyncObjectSearch.XAUserVirtualResourcesData = returnData;
            Log.TraceEntryExit("XAConsoleDao GetUserVirtualResources returning");
        }

        /// <summary>
        /// Gets the user session details for the given user in the given farm
        /// </summary>
        /// <param name="farmId">farm id</param>
        /// <param name="xenAppConnector">xenApp connector</param>
        /// <param name="sessionResults">List of sessions</param>
        /// <param name="userSessions">List of user sessions</param>
        /// <param name="applications">applications of the given user</param>
        private static void GetXenAppSessionDetails(string farmId, ConnectorWrapper<IXAConnector> xenAppConnector, GetSessionResults sessionResults, out Dictionary<string, IMAVirtualResourceData> userSessions, out Dictionary<string, XAApplication> applications)
        {
            // Builds one IMAVirtualResourceData per server and session id from the flat list of
            // records the farm returns, then fetches catalog entries for every browser name seen,
            // with a single GetApplications call.
            userSessions = new Dictionary<string, IMAVirtualResourceData>();
            HashSet<string> applicationNames = new HashSet<string>();
            applications = new Dictionary<string, XAApplication>();

            foreach (XASession session in sessionResults.Sessions)
            {
                // Records without a session id are skipped entirely: they add no session and no
                // app.
                if (session.SessionId.HasValue)
                {
                    // The id is formatted with the current culture; GetUserVirtualResource builds
                    // its lookup key from the caller's sessionId text, which must match this form.
                    string sessionKey = session.ServerName + "@" + session.SessionId.Value.ToString(CultureInfo.CurrentCulture);
                    IMAVirtualResourceData userSession;
                    if (userSessions.ContainsKey(sessionKey))
                    {
                        // in case where both a desktop and an app delivered by that desktop is returned, only add the desktop once
                        userSession = userSessions[sessionKey];
                    }
                    else
                    {
                        // The first record seen for a key supplies the session's own data through
                        // the constructor; later records with the same key only contribute running
                        // apps.
                        userSession = new IMAVirtualResourceData(farmId, session);
                        userSessions.Add(sessionKey, userSession);
                    }

                    // A record with a null or empty browser name still creates the session but
                    // lists no app and adds no name to the catalog query.
                    if (!string.IsNullOrEmpty(session.BrowserName))
                    {
                        // The icon URL escapes only the browser name; farmId, ServerName and the
                        // session id are inserted as they are. The session id comes from the
                        // resource built for the key, not from the record.
                        XAApplicationData app = new XAApplicationData
                        {
                            BrowserName = session.BrowserName,
                            IconUrl = "/Director/IconService.aspx?farmId=" + farmId + "&machineId=" + session.ServerName + "&sessionId=" + userSession.SessionId + "&browserName=" + HttpUtility.UrlEncode(session.BrowserName)
                        };
                        userSession.RunningApps.Add(app);

                        // The HashSet keeps each name once, so two sessions running the same app
                        // produce one entry in the catalog request.
                        applicationNames.Add(session.BrowserName);
                    }
                }
            }

            // With no names collected the farm is not queried and applications stays empty, so
            // callers find no display names.
            if (applicationNames.Count > 0)
            {
                GetAppResults applicationResults = xenAppConnector.Invoke(i => i.GetApplications(applicationNames.ToArray()));
                if (applicationResults != null && applicationResults.Apps != null)
                {
                    foreach (XAApplication application in applicationResults.Apps)
                    {
                        // Assigning through the indexer means a browser name returned twice
                        // overwrites the earlier entry instead of throwing.
                        applications[application.BrowserName] = application;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the basic data for the specified server
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <returns>Server data object</returns>
        public IMAMachineCompleteData GetServerData(string farmId, string machineId)
        {
            // Combines four sources: the server record, its hotfixes and its load from the farm,
            // and its organizational unit from the AD connector. GetServer runs first, so an
            // unknown server throws NotFoundException before the hotfix and load queries.
            Log.TraceEntryExit("XAConsoleDao  GetServerData(string farmId, string machineId) called");

            IMAMachineCompleteData returnData;
            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            XAServer server = GetServer(xenAppConnector, machineId);

            GetServerHotfixResults serverHotFixResults = xenAppConnector.Invoke(i => i.GetServerHotFixes(machineId));
            // GetServerLoad does not throw on a missing or ambiguous load result; it logs and
            // returns an empty XAServerLoad, so the server data can still be built.
            XAServerLoad serverLoad = GetServerLoad(xenAppConnector, machineId);

            string computerOuPath;
            try
            {
                // The AD connector is requested with an empty key. Only ConnectorException is
                // caught, so the OU is optional but other exception types still propagate.
                ConnectorWrapper<IADConnector> adConnector = connectorFactory.GetAD(String.Empty);
                computerOuPath = adConnector.Invoke(i => i.GetComputerOUByComputerName(machineId));
            }
            catch (ConnectorException ex)
            {
                Log.TraceErr("Failed to read OU for server. Setting to null.", ex.ToString());
                computerOuPath = null;
            }

            // The farm name comes from the indexer, which is reached only after all remote calls
            // have succeeded.
            returnData = new IMAMachineCompleteData(farmId, sessionData.FarmsById[farmId].Name, server, computerOuPath, serverHotFixResults.Hotfixes, serverLoad);

            Log.TraceEntryExit("XAConsoleDao GetServerData(string farmId, string machineId) returning");

            return returnData;
        }

        /// <summary>
        /// Gets the server
        /// </summary>
        /// <param name="xenAppConnector">XenApp connector</param>
        /// <param name="serverName">Server name</param>
        /// <returns>XA server object</returns>
        private static XAServer GetServer(ConnectorWrapper<IXAConnector> xenAppConnector, string serverName)
        {
            GetServerResults xaServerList = xenAppConnector.Invoke(i => i.GetServer(serverName, true));

            // Exactly one server must come back. No result, a null array or an empty one all throw
            // NotFoundException("Unknown Server").
            if (xaServerList == null || xaServerList.Servers == null || xaServerList.Servers.Length == 0)
            {
                Log.TraceErr("No Server objects returned");
                throw new NotFoundException("Unknown Server");
            }

            // Example: a name that matches two servers returns Length 2 and throws the same
            // NotFoundException rather than picking the first.
            if (xaServerList.Servers.Length != 1)
            {
                Log.TraceErr("Incorrect number of servers returned ");
                throw new NotFoundException("Unknown Server");
            }

            XAServer server = xaServerList.Servers[0];
            return server;
        }

        #region SessionController

        /// <summary>
        /// Gets the session data
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>Session data</returns>
        public IMASessionData GetSessionData(string farmId, string machineId, string sessionId)
        {
            // Makes two session queries against the farm: one here, with the fullData flag, and
            // another inside GetAuthorizationData, which also queries the session's applications.
            Log.TraceEntryExit("XAConsoleDao GetSessionData(string farmId, string machineId, string sessionId) called");

            IMASessionData returnData = null;
            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            bool fullData = false;
            // fullData is a captured local; the value the connector writes through the out
            // parameter is visible here once Invoke has run the lambda, and it is passed on to
            // IMASessionData.
            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, sessionIdentifier, out fullData));

            // No session found (no result, or an empty Sessions array) is reported as not found.
            if ((sessionResults == null) || (sessionResults.Sessions == null) || (sessionResults.Sessions.Length == 0))
            {
                Log.TraceErr("Could not retrieve session for Session ID : {0} @ Server : {1}", sessionId, machineId);
                throw new NotFoundException(string.Format(CultureInfo.CurrentCulture, Resources.Service.ErrorMessages.XASessionNotFound, machineId + "@" + sessionId));
            }

            // Only the first returned record is used, and unlike GetSession its SessionId is not
            // compared with the requested id.
            XASession session = sessionResults.Sessions[0];

            HashSet<AuthorizableIMAAction> authData = null;
            authData = GetAuthorizationData(farmId, machineId, sessionId);

            // The four capability flags are membership tests on the authorization set; an unknown
            // farm gives an empty set and all four come out false.
            returnData = new IMASessionData(
                        farmId,
                        session,
                        fullData,
                        authData.Contains(AuthorizableIMAAction.LogOff) /* canForceLogoff */,
                        authData.Contains(AuthorizableIMAAction.Disconnect) /* canDisconnect */,
                        authData.Contains(AuthorizableIMAAction.SendingMessage) /* canSendMessage */,
                        authData.Contains(AuthorizableIMAAction.Shadowing) /* canShadow */);

            Log.TraceEntryExit("XAConsoleDao GetSessionData(string farmId, string machineId, string sessionId) returning");

            return returnData;
        }

        /// <summary>
        /// Gets the session data
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>Session data</returns>
        private XASession GetSession(string farmId, string machineId, string sessionId)
        {
            // Shared check for methods that need the session's details: it returns the first
            // record only when its id equals the requested one and otherwise throws
            // NotFoundException, whose text carries farmId@machineId@sessionId.
            Log.TraceEntryExit("XAConsoleDao GetSession(farmId, machineId, sessionId) called");

            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);
            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, sessionIdentifier));

            // Example: asking for session 7 when the farm's first record has id 9 throws, the same
            // as getting no records.
            if (sessionResults == null || sessionResults.Sessions == null || sessionResults.Sessions.Length == 0 || sessionResults.Sessions[0].SessionId.Value != sessionIdentifier)
            {
                Log.TraceErr("Could not retrieve session for Session ID : {0} @ Server : {1}", sessionId, machineId);
                throw new NotFoundException(string.Format(CultureInfo.CurrentCulture, Resources.Service.ErrorMessages.XASessionNotFound, farmId + "@" + machineId + "@" + sessionId));
            }

            Log.TraceEntryExit("XAConsoleDao GetSession(farmId, machineId, sessionId) returning");

            return sessionResults.Sessions[0];
        }

        /// <summary>
        /// Return VDAMachineDAO to connect via WinRM
        /// </summary>
        /// <param name="farmId">farm Id</param>
        /// <param name="machineId">Machine Id</param>
        /// <returns>IVDAMachineDao</returns>
        private IVDAMachineDao GetServerWinrmConnector(string farmId, string machineId)
        {
            // Overload that obtains the farm connector itself; callers that already hold one use
            // GetServerWinRMConnector directly and reuse it.
            return GetServerWinRMConnector(this.connectorFactory.GetXA(farmId), machineId);
        }

        /// <summary>
        /// Return VDAMachineDAO to connect via WinRM
        /// </summary>
        /// <param name="xenAppConnector">The XenApp connector to use for this request</param>
        /// <param name="machineId">Machine Id</param>
        /// <returns>IVDAMachineDao</returns>
        private IVDAMachineDao GetServerWinRMConnector(ConnectorWrapper<IXAConnector> xenAppConnector, string machineId)
        {
            // The server record is required for its name and OS version, so a server the farm
            // cannot resolve throws NotFoundException here and no machine call is attempted.
            XAServer server = GetServer(xenAppConnector, machineId);

            // The FQDN is preferred; a null or empty FQDN falls back to ServerName.
            string machineFqdn = string.IsNullOrEmpty(server.ServerFqdn) ? server.ServerName : server.ServerFqdn;

            // A new VDAMachineDao is built on each call and shares this instance's connector
            // factory; nothing here caches it.
            return new VDAMachineDao(machineFqdn, server.OSVersion, this.connectorFactory);
        }

        /// <summary>
        /// Gets the profile data
        /// </summary>
        /// <param name="userId">The user id</param>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>IMA session profile</returns>
        public IMASessionPersonalizationData GetProfileData(string userId, string farmId, string machineId, string sessionId)
        {
            // Tries profile statistics from the machine first and falls back to the farm's session
            // profile only when that attempt throws NotFoundException.
            Log.TraceEntryExit("XAConsoleDao GetProfileData(string userId, string farmId, string machineId, string sessionId) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            // GetSession and the machine DAO below are obtained outside the try block, so a
            // missing session or an unresolved server throws NotFoundException to the caller
            // instead of triggering the fallback.
            XASession session = this.GetSession(farmId, machineId, sessionId);

            IMASessionPersonalizationData profile;

            XASessionProfile tempProfile;

            // Try winrm call first..
            Log.TraceMsg("Trying winrm call for fetching profile information");
            IVDAMachineDao serverWinRMConnector = this.GetServerWinRMConnector(xenAppConnector, machineId);
            try
            {
                ProfileStatistics statistics;
                DateTime sessionStartTime;
                if (session.LogOnTime != null)
                {
                    // The search window starts a margin before logon, read from configuration with
                    // a default of 5 minutes. Example: LogOnTime 10:00 with margin 5 gives 09:55.
                    int userProfileStartMargin = ConfigStore.GetIntValue("Connector.WinRM.SessionStartMargin", 5);
                    sessionStartTime = session.LogOnTime.Value.AddMinutes(-1 * userProfileStartMargin);
                    // Only Local times are converted; a time of kind Utc or Unspecified is passed
                    // on unchanged.
                    if (sessionStartTime.Kind == DateTimeKind.Local)
                    {
                        // Convert to UTC for WINRM operations
                        sessionStartTime = sessionStartTime.ToUniversalTime();
                    }
                }
                else
                {
                    // Without a logon time the window starts at the Unix epoch in UTC, so the
                    // statistics query is not narrowed by time.
                    sessionStartTime = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
                }

                // SessionId has a value here because GetSession compared it with the requested id.
                statistics = serverWinRMConnector.GetXAProfileStatistics(sessionStartTime, session.AccountName, session.SessionId.Value);

                profile = new IMASessionPersonalizationData(farmId, machineId, sessionId, statistics, userId);
            }
            catch (NotFoundException)
            {
                // Only NotFoundException from the statistics path leads here; any other exception
                // from the machine call propagates. The session id is parsed again inside the
                // lambda.
                GetSessionProfileResults sessionProfileResults = xenAppConnector.Invoke(i => i.GetSessionProfile(machineId, int.Parse(sessionId, CultureInfo.InvariantCulture)));
                // Exactly one profile is accepted; no result, a null array, zero or several
                // profiles all pass null to IMASessionPersonalizationData.
                tempProfile = ((sessionProfileResults != null) && (sessionProfileResults.Profile != null) && (sessionProfileResults.Profile.Length == 1))
                    ? sessionProfileResults.Profile[0]
                    : null;

                profile = new IMASessionPersonalizationData(farmId, machineId, sessionId, tempProfile, userId);
            }

            Log.TraceEntryExit("XAConsoleDao GetProfileData(string userId, string farmId, string machineId, string sessionId) returning");

            return profile;
        }

        /// <summary>
        /// Gets the policies
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>Policies</returns>
        public IMAPoliciesData GetPolicies(string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XAConsoleDao GetPolicies(farmId, machineId, sessionId) called");

            // Pull the policy information using the WINRM call.
            IVDAMachineDao serverWinRMConnector = this.GetServerWinrmConnector(farmId, machineId);
            // There is no farm-side fallback: a failure from the machine DAO, or a non-numeric
            // session id, propagates to the caller.
            ObrotroPolicyData policyData = serverWinRMConnector.GetPolicies(int.Parse(sessionId, CultureInfo.InvariantCulture));
            IMAPoliciesData policies = new IMAPoliciesData(farmId, sessionId, policyData);

            Log.TraceEntryExit("XAConsoleDao GetPolicies(farmId, machineId, sessionId) returning");

            return policies;
        }

        /// <summary>
        /// Check the task results fro errors
        /// </summary>
        /// <param name="taskResults">XA Task results object</param>
        /// <param name="task">Task details</param>
        private static void ValidateTaskResults(TaskResults taskResults, string task)
        {
            // Only logs: items with IsError set are traced with their id, category and message,
            // other items are ignored, and nothing is thrown, so the calling action returns
            // normally even when the farm reports a failure.
            if (taskResults != null && taskResults.ErrorItems != null)
            {
                foreach (ErrorItem error in taskResults.ErrorItems)
                {
                    if (error.IsError)
                    {
                        Log.TraceErr("XA {0} failed with ErrorId:{1} ErrorCategory:{2} ErrorMessage:{3}", task, error.ErrorId, error.ErrorCategory, error.Message);
                    }
                }
            }
        }
        #endregion
        #region Session Controller Action Methods
        /// <summary>
        /// Performs Session control operation(LogOff, Disconnect) on a session. 
        /// </summary>
        /// <param name="operation">operation to be performed</param>
        /// <param name="farmId">farmId</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session Id</param>
        public void PerformSessionControlOperationOnSessions(SessionControlOperation operation, string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XAConsoleDao PerformSessionControlOperationOnSessions(SessionControlOperation operation, string farmId, string machineId, string sessionId) called");

            // The id is parsed before the switch, so a non-numeric id throws FormatException even
            // when the operation is not supported.
            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            TaskResults taskResult;

            // Only Disconnect and LogOff are handled; LogOff is carried out by StopSession on the
            // farm.
            switch (operation)
            {
                case SessionControlOperation.Disconnect:
                    taskResult = xenAppConnector.Invoke(i => i.DisconnectSession(machineId, sessionIdentifier));
                    break;
                case SessionControlOperation.LogOff:
                    taskResult = xenAppConnector.Invoke(i => i.StopSession(machineId, sessionIdentifier));
                    break;
                default:
                    // Any other value throws ArgumentException before the farm is contacted.
                    throw new ArgumentException(Resources.Service.ErrorMessages.InvalidEnum, "operation");
            }

            // Farm-reported errors are only logged by ValidateTaskResults, so the method returns
            // normally after a failed disconnect or logoff.
            ValidateTaskResults(taskResult, "Session Control operation :" + operation);

            Log.TraceEntryExit("XAConsoleDao PerformSessionControlOperationOnSessions(SessionControlOperation operation, string farmId, string machineId, string sessionId) returning");
        }
        #endregion

        #region Message Controller Action Methods
        /// <summary>
        /// Sends a message to a session. 
        /// </summary>
        /// <param name="subject">subject</param>
        /// <param name="message">message</param>
        /// <param name="farmId">farmId</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session Id</param>
        public void SendMessageToSession(string subject, string message, string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XAConsoleDao SendMessageToSession(string subject, string message, string farmId, string machineId, string sessionId) called");

            // The timeout comes from configuration with -1 as the default when the key is not set,
            // and is passed to the connector as is.
            int timeout = ConfigStore.GetIntValue("Connector.XAConnector.SendMessage.Timeout", -1);
            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            // The connector takes the message before the subject, the reverse of this method's
            // parameter order.
            TaskResults taskResult = xenAppConnector.Invoke(i => i.SendMessageToSession(machineId, sessionIdentifier, message, subject, timeout));
            ValidateTaskResults(taskResult, "SendMessage");
            Log.TraceEntryExit("XAConsoleDao SendMessageToSession(string subject, string message, string farmId, string sessionId) returning");

            return;
        }

        /// <summary>             
        /// Returns an icon for the requested application
        /// </summary>
        /// <param name="farmId">Farm GUID</param>
        /// <param name="browserName">Application browser name</param>
        /// <returns>icon</returns>
        public byte[] GetApplicationIcon(string farmId, string browserName)
        {
            // Fetches the farm's stored icon for a published application by browser name.
            Log.TraceEntryExit("XAConsoleDao GetApplicationIcon(serverGuid,browserName) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);
            GetAppIconResults results = xenAppConnector.Invoke(i => i.GetApplicationIcon(browserName));

            // Both failure cases return null after logging, and the exit trace is written only on
            // success.
            if (results == null || results.Icons == null)
            {
                Log.TraceErr("No icon objects returned");
                return null;
            }
            
            // Zero icons as well as several are treated as a miss; the first is not picked.
            if (results.Icons.Length != 1)
            {
                Log.TraceErr("Incorrect number of icons returned ");
                return null;
            }
            
            Log.TraceEntryExit("XAConsoleDao GetApplicationIcon(serverGuid,browserName) returning");

            return results.Icons[0].IconData;
        }
        #endregion
        #region Action Availability and authorization
        /// <summary>
        /// Returns the session action availability data for user
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session id</param>
        /// <returns>The Actions which are available for the current session.</returns>
        public IMASessionActionAvailabilityData GetUserSessionActionAvailabilityData(string farmId, string machineId, string sessionId)
        {
            // Decides two things from the session's current state: whether it counts as connected
            // for actions, and whether remote assistance is offered. A session not found is logged
            // and reported with both flags false; nothing is thrown.
            Log.TraceEntryExit("XAConsoleDao GetUserSessionActionAvailabilityData(string farmId, string machineId, string sessionId) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            bool supportsRemoteAssistance = false;
            bool stateIsConnected = false;
            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, sessionIdentifier));

            // The first record must carry the requested id; a first record with another id is
            // handled like no record.
            if ((sessionResults != null) && (sessionResults.Sessions != null) && (sessionResults.Sessions.Length > 0) && (sessionResults.Sessions[0].SessionId.Value == sessionIdentifier))
            {
                XASession session = sessionResults.Sessions[0];
                if (null != session)
                {
                    if (session.State != null)
                    {
                        // Remote assistance needs one of seven states, Connected, Connecting,
                        // WTSShadow, Active, Down, WTSIdle or WTSDisconnected, and also the
                        // UI.EnableRemoteAssistance setting, which defaults to true. Example: a
                        // session in Disconnected (not WTSDisconnected) counts as connected below
                        // but gets no remote assistance.
                        supportsRemoteAssistance = ((session.State == SessionConnectionState.Connected) || (session.State == SessionConnectionState.Connecting) || (session.State == SessionConnectionState.WTSShadow) || (session.State.Value == SessionConnectionState.Active) || (session.State.Value == SessionConnectionState.Down) || (session.State.Value == SessionConnectionState.WTSIdle) || (session.State.Value == SessionConnectionState.WTSDisconnected)) && ConfigStore.GetBooleanValue("UI.EnableRemoteAssistance", true);
                        // Each state listed sets stateIsConnected; any other state leaves it
                        // false. The set is wider than the remote assistance set, e.g. Listening
                        // and Initializing count here too.
                        switch (session.State)
                        {
                            case SessionConnectionState.Active:
                            case SessionConnectionState.Connected:
                            case SessionConnectionState.Connecting:
                            case SessionConnectionState.Resetting:
                            case SessionConnectionState.Down:
                            case SessionConnectionState.Initializing:
                            case SessionConnectionState.Listening:
                            case SessionConnectionState.Disconnected:
                            case SessionConnectionState.Idle:
                            case SessionConnectionState.Shadowing:
                            case SessionConnectionState.WTSActive:
                            case SessionConnectionState.WTSConnected:
                            case SessionConnectionState.WTSDisconnected:
                            case SessionConnectionState.WTSIdle:
                            case SessionConnectionState.WTSShadow:
                                stateIsConnected = true;
                                break;
                        }
                    }
                }
            }
            else
            {
                Log.TraceErr("Could not retrieve session for Session ID : {0} @ Server : {1}", sessionId, machineId);
                supportsRemoteAssistance = false;
                stateIsConnected = false;
            }

            // Only the two state flags go into the result; authorization is not consulted here,
            // which is what separates this from
            // GetUserSessionActionAuthorizationAndAvailabilityData.
            IMASessionActionAvailabilityData actions = new IMASessionActionAvailabilityData(farmId, machineId, sessionId, stateIsConnected, supportsRemoteAssistance);

            Log.TraceEntryExit("XAConsoleDao GetUserSessionActionAvailabilityData(string farmId, string machineId, string sessionId) returning");

            return actions;
        }

        /// <summary>
        /// Returns the session action availability and authorization data for user
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session id</param>
        /// <returns>The session action authorization and availability object</returns>
        public IMASessionActionAuthorizationAndAvailabilityData GetUserSessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId)
        {
            // Same state logic as GetUserSessionActionAvailabilityData, plus the authorization
            // set; the two copies have to be changed together for their answers to stay the same.
            Log.TraceEntryExit("XAConsoleDao GetUserSessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            bool supportsRemoteAssistance = false;
            bool stateIsConnected = false;
            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, sessionIdentifier));

            if ((sessionResults != null) && (sessionResults.Sessions != null) && (sessionResults.Sessions.Length > 0) && (sessionResults.Sessions[0].SessionId.Value == sessionIdentifier))
            {
                XASession session = sessionResults.Sessions[0];
                if (null != session)
                {
                    if (session.State != null)
                    {
                        supportsRemoteAssistance = ((session.State == SessionConnectionState.Connected) || (session.State == SessionConnectionState.Connecting) || (session.State == SessionConnectionState.WTSShadow) || (session.State.Value == SessionConnectionState.Active) || (session.State.Value == SessionConnectionState.Down) || (session.State.Value == SessionConnectionState.WTSIdle) || (session.State.Value == SessionConnectionState.WTSDisconnected)) && ConfigStore.GetBooleanValue("UI.EnableRemoteAssistance", true);
                        switch (session.State)
                        {
                            case SessionConnectionState.Active:
                            case SessionConnectionState.Connected:
                            case SessionConnectionState.Connecting:
                            case SessionConnectionState.Resetting:
                            case SessionConnectionState.Down:
                            case SessionConnectionState.Initializing:
                            case SessionConnectionState.Listening:
                            case SessionConnectionState.Disconnected:
                            case SessionConnectionState.Idle:
                            case SessionConnectionState.Shadowing:
                            case SessionConnectionState.WTSActive:
                            case SessionConnectionState.WTSConnected:
                            case SessionConnectionState.WTSDisconnected:
                            case SessionConnectionState.WTSIdle:
                            case SessionConnectionState.WTSShadow:
                                stateIsConnected = true;
                                break;
                        }
                    }
                }
            }
            else
            {
                Log.TraceErr("Could not retrieve session for Session ID : {0} @ Server : {1}", sessionId, machineId);
                supportsRemoteAssistance = false;
                stateIsConnected = false;
            }

            // GetAuthorizationData makes its own session and application queries, so this method
            // reaches the farm up to three times: once above and up to twice for authorization.
            IMASessionActionAuthorizationAndAvailabilityData actions = new IMASessionActionAuthorizationAndAvailabilityData(GetAuthorizationData(farmId, machineId, sessionId), farmId, machineId, sessionId, stateIsConnected, supportsRemoteAssistance);

            Log.TraceEntryExit("XAConsoleDao GetUserSessionActionAuthorizationAndAvailabilityData(string farmId, string machineId, string sessionId) returning");

            return actions;
        }

        /// <summary>
        /// Gets the actions that are authorized for the application processes in Task Manager pane for the current user.
        /// </summary>
        /// <param name="farmId">The farm guid.</param>
        /// <param name="machineId">The machine guid.</param>
        /// <param name="sessionId">The session guid.</param>
        /// <returns>The actions that are authorized for the Task Manager pane for the current user.</returns>
        public IMASessionTaskManagerActionAuthorizationData GetUserSessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId)
        {
            // Reduces the authorization set from GetAuthorizationData to the two Task Manager
            // actions; an unknown farm leaves both false.
            Log.TraceEntryExit("XAConsoleDao GetUserSessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId) called");

            HashSet<AuthorizableIMAAction> authorization = GetAuthorizationData(farmId, machineId, sessionId);

            bool canAppEnd = authorization.Contains(AuthorizableIMAAction.EndingApplication);
            bool canProcessEnd = authorization.Contains(AuthorizableIMAAction.EndingProcess);

            IMASessionTaskManagerActionAuthorizationData taskManagerActionAuthorization = new IMASessionTaskManagerActionAuthorizationData(farmId, machineId, sessionId, canAppEnd, canProcessEnd);
            Log.TraceEntryExit("XAConsoleDao GetUserSessionTaskManagerActionAuthorizationData(string farmId, string machineId, string sessionId) returning");

            return taskManagerActionAuthorization;
        }
        #endregion
        #region MachineController

        /// <summary>
        /// Gets the machine dynamic data
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <returns>Machine dynamic data</returns>
        public IMAMachineDynamicData GetMachineDynamicData(string farmId, string machineId)
        {
            Log.TraceEntryExit("XAConsoleDao GetMachineDynamicData(string farmId, string machineId) called");
            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            // GetServer both checks that the server is known and supplies the record passed to
            // IMAMachineDynamicData; an unknown server throws NotFoundException before the load
            // query.
            XAServer server = GetServer(xenAppConnector, machineId);

            // retrive server dynamic data
            XAServerLoad serverLoad = GetServerLoad(xenAppConnector, machineId);

            // A load result that is missing or ambiguous reaches here as an empty XAServerLoad
            // from GetServerLoad rather than as an error.
            IMAMachineDynamicData returnData = new IMAMachineDynamicData(farmId, server, serverLoad);

            Log.TraceEntryExit("XAConsoleDao GetMachineDynamicData(string farmId, string machineId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the machine hardware dynamic data
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <returns>Machine dynamic data</returns>
        public IMAMachineHardwareDynamicData GetMachineHardwareDynamicData(string farmId, string machineId)
        {
            Log.TraceEntryExit("XAConsoleDao GetMachineHardwareDynamicData(string farmId, string machineId) called");

            // Disk figures come from the machine DAO; the server is resolved through the farm
            // first, so an unknown server throws NotFoundException.
            IVDAMachineDao serverWinRMConnector = GetServerWinrmConnector(farmId, machineId);
            DiskOperationSpec diskOperations = serverWinRMConnector.GetPerfCountersForDiskOperationSpec();
            double averageDiskTransfersPerSecond = diskOperations.AverageDiskTransfersPerSecond;
            int diskQueueLength = diskOperations.DiskQueueLength;

            // The whole DiskOperationSpec is handed to the data object.
            IMAMachineHardwareDynamicData returnData = new IMAMachineHardwareDynamicData(farmId, machineId, diskOperations);

            Log.TraceEntryExit("XAConsoleDao GetMachineHardwareDynamicData(string farmId, string machineId) returning");
            return returnData;
        }

        /// <summary>
        /// Gets the machine hardware data
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <returns>Machine hardware data</returns>
        public IMAMachineHardwareData GetMachineHardwareData(string farmId, string machineId)
        {
            Log.TraceEntryExit("XAConsoleDao GetMachineHardwareData(string farmId, string machineId) called");

            // Two separate counter queries are made on the same DAO: the hardware spec, then disk
            // operations.
            IVDAMachineDao serverWinRMConnector = GetServerWinrmConnector(farmId, machineId);

            HardwareSpec hardwareSpec = serverWinRMConnector.GetPerfCountersForHardwareSpec();

            double averageDiskTransfersPerSecond = 0;
            int diskQueueLength = 0;
            DiskOperationSpec diskOperations = serverWinRMConnector.GetPerfCountersForDiskOperationSpec();
            averageDiskTransfersPerSecond = diskOperations.AverageDiskTransfersPerSecond;
            diskQueueLength = diskOperations.DiskQueueLength;
            
            // Unlike GetMachineHardwareDynamicData, the disk figures are passed as two separate
            // values rather than the whole spec.
            IMAMachineHardwareData returnData = new IMAMachineHardwareData(farmId, machineId, hardwareSpec, averageDiskTransfersPerSecond, diskQueueLength);

            Log.TraceEntryExit("XAConsoleDao GetMachineHardwareData(string farmId, string machineId) returning");
            return returnData;
        }

        #endregion

        #region LatencyController

        /// <summary>
        /// Gets the Latency information for a session
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>IMA LatencyData</returns>
        public IMALatencyData GetLatency(string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XAConsoleDao GetLatency(string farmId, string machineId, string sessionId) called");

            // GetSession comes first: it throws NotFoundException for an unknown session and
            // supplies the session name and account name the counter query needs.
            XASession session = GetSession(farmId, machineId, sessionId);

            IVDAMachineDao serverWinRMConnector = GetServerWinrmConnector(farmId, machineId);
            // The counter value is cast to int; if it is a floating-point value the fraction is
            // dropped toward zero, e.g. 42.9 becomes 42.
            int sessionLatency = (int)serverWinRMConnector.GetPerfCountersForIcaLatency(session.SessionName, session.AccountName);

            IMALatencyData latency = new IMALatencyData(farmId, sessionId, sessionLatency);

            Log.TraceEntryExit("XAConsoleDao GetLatency(string farmId, string sessionId) returning");
            return latency;
        }

        #endregion

        #region TaskManagerController

        /// <summary>
        /// Gets the list of running applications
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <param name="detailed">true if the request needs all the dynamic data</param>
        /// <returns>Running applications data</returns>
        public RunningIMAApplicationsData GetRunningApplicationsData(string farmId, string machineId, string sessionId, bool detailed)
        {
            // Lists a session's application windows from the machine DAO and shapes them for the
            // Task Manager view.
            Log.TraceEntryExit("XAConsoleDao GetRunningApplicationsData(string farmId, string machineId, string sessionId, bool detailed) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);

            Log.TraceMsg("Trying winrm call for fetching running applications");
            IVDAMachineDao serverWinRMConnector = this.GetServerWinRMConnector(xenAppConnector, machineId);
            Collection<RunningApplication> applicationData = serverWinRMConnector.GetRunningApplicationsData(sessionId);
            // The window handle serves as the row id and, as applicationId, in the icon URL.
            // Status true maps to Running and false to NotResponding; Type is looked up in
            // Converters.RunningApplicationTypeEnum.
            List<RunningApplicationData> runningApps = applicationData.Select(app => new RunningApplicationData
            {
                IconUrl = "/Director/IconService.aspx?farmId=" + farmId + "&machineId=" + machineId + "&sessionId=" + sessionId + "&applicationId=" + app.WindowHandle.ToString(),
                Id = app.WindowHandle.ToString(),
                Name = app.Title,
                Status = app.Status ? RunningApplicationStatus.Running : RunningApplicationStatus.NotResponding,
                Type = Converters.RunningApplicationTypeEnum[app.ApplicationType]
            }).ToList();

            RunningIMAApplicationsData returnData = new RunningIMAApplicationsData(farmId, machineId, sessionId, new Collection<RunningApplicationData>(runningApps));

            Log.TraceEntryExit("XAConsoleDao GetRunningApplicationsData(string farmId, string machineId, string sessionId, bool detailed) returning");

            return returnData;
        }

        /// <summary>
        /// Gets the list of running processes
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <returns>Running processes data</returns>
        public RunningIMAProcessesData GetRunningProcessesData(string farmId, string machineId, string sessionId)
        {
            Log.TraceEntryExit("XAConsoleDao GetRunningProcessesData(string farmId, string machineId, string sessionId) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            
            Log.TraceMsg("Trying winrm call for fetching running processes");
            IVDAMachineDao serverWinRMConnector = this.GetServerWinRMConnector(xenAppConnector, machineId);

            Collection<RunningProcess> processData = serverWinRMConnector.GetRunningProcessesData(sessionId);
            // Process ids are formatted with the invariant culture; CPU, memory and user name are
            // copied as given.
            List<RunningProcessData> runningProcs = processData.Select(proc => new RunningProcessData
                                        {
                                            Id = proc.ProcessId.ToString(CultureInfo.InvariantCulture),
                                            ImageName = proc.ProcessName,
                                            CPUUsage = proc.CpuUsagePercent,
                                            MemoryUsageInKB = proc.MemoryPrivateInKB,
                                            Username = proc.UserName
                                        }).ToList();

            RunningIMAProcessesData returnData = new RunningIMAProcessesData(farmId, machineId, sessionId, new Collection<RunningProcessData>(runningProcs));

            Log.TraceEntryExit("XAConsoleDao GetRunningProcessesData(string farmId, string machineId, string sessionId) returning");

            return returnData;
        }

        /// <summary>
        /// Ends the application
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <param name="applicationId">The application id</param>
        /// <param name="applicationName">The application name</param>
        public void EndApplication(string farmId, string machineId, string sessionId, string applicationId, string applicationName)
        {
            Log.TraceEntryExit("XAConsoleDao EndApplication(string farmId, string machineId, string sessionId, string applicationId, string applicationName) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            Log.TraceMsg("Trying winrm call for terminating the application");
            IVDAMachineDao serverWinRMConnector = this.GetServerWinRMConnector(xenAppConnector, machineId);
            // The machine DAO returns a status code; a nonzero code is only logged, so the caller
            // sees a normal return whether or not the application ended.
            int endAppResult = serverWinRMConnector.EndApplication(applicationId, sessionId);

            if (endAppResult != 0)
            {
                Log.TraceErr("EndApplication failed with an error={0}", endAppResult);
            }

            Log.TraceEntryExit("XAConsoleDao EndApplication(string farmId, string machineId, string sessionId, string applicationId, string applicationName) returning");
        }

        /// <summary>
        /// Ends the process
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">The machine id</param>
        /// <param name="sessionId">The session id</param>
        /// <param name="processId">The process id</param>
        /// <param name="processName">The process name</param>
        public void EndProcess(string farmId, string machineId, string sessionId, string processId, string processName)
        {
            Log.TraceEntryExit("XAConsoleDao EndProcess(string farmId, string machineId, string sessionId, string processId, string processName) called");

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            Log.TraceMsg("Trying winrm call for terminating the process");
            IVDAMachineDao serverWinRMConnector = this.GetServerWinRMConnector(xenAppConnector, machineId);
            // As with EndApplication, a nonzero status is logged and not thrown.
            int endProcessResult = serverWinRMConnector.EndProcess(processId);

            if (endProcessResult != 0)
            {
                Log.TraceErr("EndProcess failed with an error={0}", endProcessResult);
            }

            Log.TraceEntryExit("XAConsoleDao EndProcess(string farmId, string machineId, string sessionId, string processId, string processName)returning");
        }

        /// <summary>
        /// Shadows the session. 
        /// </summary>
        /// <param name="farmId">farmId</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session Id</param>
        /// <returns>A string representing launchapp URL.</returns>
        public string ShadowSession(string farmId, string machineId, string sessionId)
        {
            // Produces a launch URL for shadowing through Remote Assistance: it gets the session's
            // RA connection string from the machine, has the RA connector turn it into a ticket,
            // caches the ticket under a new GUID and returns launchAppUrlBase followed by that
            // GUID.
            Log.TraceEntryExit("XAConsoleDao ShadowSession(string farmId, string sessionId) called");

            // hostDNS starts empty so the catch block below can compare it even when the failure
            // happened before the session was read.
            string hostDNS = string.Empty;
            string launchAppUrl = ""; 

            ConnectorWrapper<IXAConnector> xenAppConnector = this.connectorFactory.GetXA(farmId);
            // The RA connector is not tied to a farm, unlike the farm connector above.
            ConnectorWrapper<IRAConnector> raConnector = this.connectorFactory.GetRA();

            // Resolved outside the try block, so an unknown server throws NotFoundException
            // directly and the cache fallback below does not apply.
            IVDAMachineDao serverWinRMConnector = GetServerWinRMConnector(xenAppConnector, machineId);

            try
            {
                Guid guid = Guid.NewGuid();
                XASession session = GetSession(farmId, machineId, sessionId);
                // The session's machine name, not machineId, is used as the RA host and as the
                // cache host.
                hostDNS = session.MachineName;
                string userName = session.AccountName;
                Log.TraceMsg("Trying to get Remote Assistance connectionstring for SessionId : {0} On Server {1}", sessionId, machineId);
                // The connection string comes from the server over WinRM. The ticket is then
                // generated by the RA connector from the session's account name, that string and the machine
                // name of the session.
                string connectionString = serverWinRMConnector.GetRAConnectionString(sessionId);
                Log.TraceMsg("Successfully got RA Connection String");

                Log.TraceMsg("Trying winrm call for getting the RA Ticket");
                string raTicket = raConnector.Invoke(i => i.GenerateTicketFromRAConnectionString(userName, connectionString, hostDNS));
                Log.TraceMsg("Successfully generated RA Ticket");

                // The URL carries only the GUID, so this cache entry is what ties it to the host
                // and the ticket.
                sessionData.RATicketCache.Add(guid, hostDNS, raTicket);
                launchAppUrl = launchAppUrlBase + guid.ToString();
            }
            catch (CommunicationException)
            {
                // On a CommunicationException the last cached ticket is reused if it was issued
                // for the same host. Example: a ticket cached for host A and a failure while
                // shadowing host A returns A's URL; if the host differs, or hostDNS is still
                // empty, the method returns an empty string without throwing. With an empty cache
                // the exception is rethrown.
                if (this.sessionData.RATicketCache.Count > 0)
                {
                    if (string.CompareOrdinal(hostDNS, this.sessionData.RATicketCache[this.sessionData.RATicketCache.LastTicketGuid].Host) == 0)
                    {
                        launchAppUrl = launchAppUrlBase + this.sessionData.RATicketCache.LastTicketGuid.ToString();
                    }
                }
                else
                {
                    throw;
                }
            }
            catch (ConnectorException ex)
            {
                // The type test is exact, so an inner exception of a type derived from
                // CommunicationException does not match and the ConnectorException is rethrown
                // unchanged.
                if ((ex.InnerException != null) && ex.InnerException.GetType().Equals(typeof(CommunicationException)))
                {
                    // There is a shadow session already,  throw not found exception so the controller 
                    // handles it correctly so it will bring up the right message on the UI
                    Log.TraceErr("Shadow session already running, so rethrowing exception as NotFoundException to match UI expected error code", ex.Message);
                    throw new NotFoundException();
                }
                else
                {
                    // Rethrow
                    throw;
                }
            }

            Log.TraceEntryExit("XAConsoleDao ShadowSession(string farmId, string sessionId) returning");

            return launchAppUrl;
        }

        /// <summary>
        /// Returns an icon for the requested application window
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">Machine GUID</param>
        /// <param name="sessionId">Session GUID</param>
        /// <param name="applicationId">applicationId</param>
        /// <returns>icon in bytes</returns>
        public byte[] GetTaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId)
        {
            Log.TraceEntryExit("XAConsoleDao GetTaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId) called...");

            // Asks the machine DAO for the icon of one application window in the session;
            // applicationId is the window handle used as the application id in
            // GetRunningApplicationsData.
            byte[] result = null;

            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            Log.TraceMsg("Trying winrm call for getting the application icon");
            IVDAMachineDao serverWinRMConnector = GetServerWinRMConnector(xenAppConnector, machineId);
            result = serverWinRMConnector.GetApplicationIcon(applicationId, sessionId);

            // A null icon is logged and returned as is; no exception is raised.
            if(result == null)
            {
                Log.TraceErr("ApplicationIcon returned null for farmId:{0}, sessionId:{1}, applicationId:{2}", farmId, sessionId, applicationId);
            }

            Log.TraceEntryExit("XAConsoleDao GetTaskManagerIcon(string farmId, string machineId, string sessionId, string applicationId) returning...");

            return result;
        }

        #endregion

        /// <summary>
        /// Gets session folder paths for a given session
        /// </summary>
        /// <param name="farmId">Farm Id</param>
        /// <param name="machineId">machine Id</param>
        /// <param name="sessionId">Session Id</param>
        /// <returns>Array of folder paths</returns>
        private string[] GetSessionFolderPaths(string farmId, string machineId, string sessionId)
        {
            // Supplies the folder paths that GetAuthorizationData feeds to the farm privilege
            // object: the session's records name its published apps by browser name, and the
            // catalog entry of each app gives its folder path.
            Log.TraceEntryExit("XAConsoleDao GetSessionFolderPaths(string farmId, string machineId, string sessionId) called...");

            HashSet<string> sessionFolderPaths = new HashSet<string>();

            int sessionIdentifier = int.Parse(sessionId, CultureInfo.InvariantCulture);
            ConnectorWrapper<IXAConnector> xenAppConnector = connectorFactory.GetXA(farmId);

            GetSessionResults sessionResults = xenAppConnector.Invoke(i => i.GetSessions(machineId, sessionIdentifier));

            // An unknown session, or a first record with another id, returns an empty array
            // instead of throwing, and GetAuthorizationData then asks for privileges over no
            // folders.
            if ((sessionResults == null) || (sessionResults.Sessions == null) || (sessionResults.Sessions.Length == 0) || (sessionResults.Sessions[0].SessionId.Value != sessionIdentifier))
            {
                Log.TraceErr("Could not retrieve session for Session ID : {0} @ Server : {1}", sessionIdentifier, machineId);
                return sessionFolderPaths.ToArray();
            }

            // Records with a null SessionId are dropped; browser names are passed as they are,
            // without removing null, empty or repeated names.
            string[] appBrowserNames = sessionResults.Sessions.Where(session => session.SessionId != null).Select(session => session.BrowserName).ToArray<string>();

            if (appBrowserNames.Length > 0)
            {
                GetAppResults appResults = xenAppConnector.Invoke(i => i.GetApplications(appBrowserNames));

                if (appResults != null && appResults.Apps != null)
                {
                    // The set collapses duplicates, so ten apps in one folder give one path. The
                    // order of the returned array follows HashSet enumeration and is not sorted.
                    foreach (XAApplication application in appResults.Apps)
                    {
                        if (!sessionFolderPaths.Contains(application.FolderPath))
                        {
                            sessionFolderPaths.Add(application.FolderPath);
                        }
                    }
                }
            }

            Log.TraceEntryExit("XAConsoleDao GetSessionFolderPaths(string farmId, string machineId, string sessionId) returning...");

            return sessionFolderPaths.ToArray();
        }

        /// <summary>
        /// Gets the server load.
        /// </summary>
        /// <param name="xenAppConnector">Connector wrapper for calls to XA (may include WCF connectors with expired sessions).</param>
        /// <param name="serverName">Name of the server.</param>
        /// <returns>The server load.</returns>
        private static XAServerLoad GetServerLoad(ConnectorWrapper<IXAConnector> xenAppConnector, string serverName)
        {
            Log.TraceEntryExit("XAConsoleDao GetServerLoad(xac, serverName) called...");
            // Starts from an empty XAServerLoad so that a missing or ambiguous result still yields
            // an object, which GetServerData and GetMachineDynamicData pass straight into their
            // data objects.
            XAServerLoad serverLoad = new XAServerLoad();

            GetServerLoadResults serverLoadResults = xenAppConnector.Invoke(i => i.GetServerLoad(serverName));
            if (serverLoadResults != null && serverLoadResults.ServerLoads != null)
            {
                // Exactly one load must come back; zero or several are logged and the empty
                // default is returned.
                if (serverLoadResults.ServerLoads.Length == 1)
                {
                    serverLoad = serverLoadResults.ServerLoads[0];
                }
                else
                {
                    Log.TraceErr("Incorrect number of servers loads returned ");
                }
            }
            else
            {
                Log.TraceErr("No ServerLoad results returned");
            }

            Log.TraceEntryExit("XAConsoleDao GetServerLoad(xac, serverName) returning...");
            return serverLoad;
        }
    }
}
