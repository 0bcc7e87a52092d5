namespace Obrotro.Dmc.Connector
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Security.Principal;
    using System.ServiceModel;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.XenApp.Commands;
    using Obrotro.XenApp.Service;
    using Unity;
    using Unity.Injection;
    using CommunicationException = Obrotro.Dmc.Common.CommunicationException;
    
    /// <summary>
    /// Connector connects to XenApp service side (TaskService) and 
    /// transforms task objects into calls to TaskService.
    /// </summary>
    public partial class XAConnector : IXAConnector
    {
        /// <summary>
        /// Wcf service faulted.
        /// </summary>
        private bool isFaulted;

        /// <summary>
        /// Address is used to locate the WCF service and create a client for calling the methods.
        /// </summary>
        private ConnectorAddress address;

        /// <summary>
        /// Impersonation level to be used when creating WCF sessions.
        /// </summary>
        private TokenImpersonationLevel impersonationLevel;

        /// <summary>
        /// Impersonator for impersonating clients.
        /// </summary>
        private readonly IUserImpersonator impersonator;

        /// <summary>
        /// Static constructor to register the mockable classes with the Dependencies
        /// </summary>
        static XAConnector()
        {
            // Each mockable client interface is mapped to its WCF client in the shared container.
            // The empty InjectionConstructor makes Unity build each client through its
            // parameterless constructor. The static constructor runs once, before first use of
            // XAConnector.
            Dependencies.Default.RegisterType<IFarmTasksMockable, FarmTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IZoneTasksMockable, ZoneTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IServerTasksMockable, ServerTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<ILoadEvaluatorTasksMockable, LoadEvaluatorTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IAppTasksMockable, AppTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IAccountTasksMockable, AccountTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<ISessionTasksMockable, SessionTasksClient>(new InjectionConstructor());
            Dependencies.Default.RegisterType<IAdministratorTasksMockable, AdministratorTasksClient>(new InjectionConstructor());
        }

        /// <summary>
        /// Build a new instance of XAConnector.
        /// </summary>
        /// <param name="address">Hostname and service name of the WCF service.</param>
        /// <param name="impersonationL">Windows credentials for client (if any).</param>
        /// <param name="impersonator"> Impersonator.</param>
        public XAConnector(ConnectorAddress address, TokenImpersonationLevel impersonationL, IUserImpersonator impersonator)
        {
            this.impersonator = impersonator;
            this.address = address;
            // The two-argument constructor passes TokenImpersonationLevel.Impersonation here.
            this.impersonationLevel = impersonationL;
        }

        /// <summary>
        /// Build a new instance of XAConnector.
        /// </summary>
        /// <param name="location">Hostname and service name of the WCF service.</param>
        /// <param name="impersonator">User impersonator.</param>
        public XAConnector(ConnectorAddress location, IUserImpersonator impersonator)
            : this(location, TokenImpersonationLevel.Impersonation, impersonator)
        {
        }

        /// <summary>
        /// This is an internal method that implements generic rules needed for every method.
        /// It creates an instance of the correct client class based on the type passed in, 
        /// and calls the passed-in method of it. It implements authentication logic, and 
        /// reports errors based on the context and the name of the calling method.
        /// </summary>
        /// <typeparam name="T">The service client type.</typeparam>
        /// <typeparam name="TReturn">The result type of the invoked method.</typeparam>
        /// <param name="method">A reference to the method being invoked, for custom authentication, to bind to the WCF API, etc.</param>
        /// <param name="fnName">Name of calling method.</param>
        /// <param name="powerShellEquivalent">The equivalent PowerShell command.</param>
        /// <returns>The result of the operation.</returns>
        private TReturn Invoke<T, TReturn>(Func<T, TReturn> method, string fnName, string powerShellEquivalent) where T : ICustomBindingWcfClient
        {
            // This passes a null timeout. Callers that need their own timeout call the
            // four-argument overload directly, as the private GetSessions does.
            return this.Invoke<T, TReturn>(method, fnName, powerShellEquivalent, (int?)null);
        }

        /// <summary>
        /// Get the XenApp farm.
        /// </summary>
        /// <returns>The result of the Invoke method.</returns>
        public GetFarmResults GetFarm()
        {
            // This queries with default parameters, so no filter is sent.
            return this.Invoke<IFarmTasksMockable, GetFarmResults>(i => i.GetFarm(new GetFarmParams()), "GetFarm", "Get-XAFarm");
        }

        /// <summary>
        /// Get XenApp Server by ServerName from Datastore.
        /// </summary>
        /// <param name="serverName">The XenApp Server name.</param>
        /// <param name="isFullDataRequired">The flag to specify if full data is required.</param>
        /// <returns>The results of the Invoke method, including all Server info matching the given name.</returns>
        public GetServerResults GetServer(string serverName, bool isFullDataRequired)
        {
            GetServerParams parameters = new GetServerParams();
            parameters.ParameterSetName = "ByName";
            // When serverName is null, Name stays unset while the parameter set is still "ByName".
            if (serverName != null)
            {
                parameters.Name = new String[] { serverName };
            }

            try
            {
                // This is set inside the try so the catch can tell from isFullDataRequired whether
                // a summary retry is possible.
                parameters.CommonDataOnly = !isFullDataRequired;
                // The command text mirrors the request. For server S1 with full data it is
                // "Get-XAServer -Name S1 -Full". With a null name it has no -Name, for example
                // "Get-XAServer -Full".
                string powershellCommand = (serverName != null) ?
                    string.Format(CultureInfo.InvariantCulture, "Get-XAServer -Name {0} {1}", serverName, parameters.CommonDataOnly ? string.Empty : "-Full") :
                    "Get-XAServer" + (parameters.CommonDataOnly ? string.Empty : " -Full");
                return this.Invoke<IServerTasksMockable, GetServerResults>(i => i.GetServer(parameters), "GetServer(serverName)", powershellCommand);
            }
            catch (Exception e)
            {
                // Fallback happens only when full data was requested and the failure is one of
                // these three exception types. Any other exception, or a failure of a summary-only
                // request, is rethrown unchanged.
                if (isFullDataRequired && 
                    (e is CommunicationException || e is ConnectorException || e is DataSourceException))
                {
                    // This reuses the same parameters object, so the Name filter set above is kept
                    // and only the detail level drops to summary. An exception from this second
                    // call is not caught again and propagates to the caller.
                    parameters.CommonDataOnly = true; 
                    string powershellCommand = (serverName != null) ?
                        string.Format(CultureInfo.InvariantCulture, "Get-XAServer -Name {0}", serverName) : 
                        "Get-XAServer";
                    return this.Invoke<IServerTasksMockable, GetServerResults>(i => i.GetServer(parameters), "GetServer(serverName)", powershellCommand);
                }

                // else rethrow
                throw;
            }
        }

        /// <summary>
        /// Get XenApp Servers from Datastore.
        /// </summary>
        /// <param name="isFullDataRequired">The flag to specify if full data is required.</param>
        /// <returns>The results of the Invoke method, including all Online Server info.</returns>
        public GetServerResults GetOnlineServers(bool isFullDataRequired)
        {
            // Zones are read first because the online-server query filters by zone name. Errors
            // from this step are reported under "GetOnlineServers".
            var zones = this.Invoke<IZoneTasksMockable, GetZoneResults>(i => i.GetZone(new GetZoneParams()), "GetOnlineServers", "Get-XAZone").Zones;
            List<string> zoneNameList = new List<string>();
            foreach (XAZone z in zones)
            {
                zoneNameList.Add(z.ZoneName);
            }

            GetServerParams parameters = new GetServerParams();
            parameters.ParameterSetName = "ByZoneName";
            parameters.ZoneName = zoneNameList.ToArray();
            // OnlineOnly and the zone list are both sent, and the command text shows both.
            parameters.OnlineOnly = true;
            parameters.CommonDataOnly = !isFullDataRequired;

            // Aggregate without a seed throws InvalidOperationException when the farm reports no
            // zones, so an empty zone list fails here before any server query is sent. With zones
            // Z1 and Z2 and full data requested, the text is "Get-XAServer -OnlineOnly -ZoneName
            // Z1,Z2 -Full".
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, 
                "Get-XAServer -OnlineOnly -ZoneName {0} {1}",
                zoneNameList.Aggregate((a, b) => a + "," + b),
                parameters.CommonDataOnly ? string.Empty : "-Full"); 
            return this.Invoke<IServerTasksMockable, GetServerResults>(i => i.GetServer(parameters), "GetOnlineServers(isFullDataRequired)", powershellCommand);
        }

        /// <summary>
        /// Get all XenApp administrators
        /// </summary>
        /// <returns>The results of the Invoke method.</returns>
        public GetAdministratorResults GetAdministrators()
        {
            // This uses the ByCurrentAdmin parameter set with Current set, matching
            // "Get-XAAdministrator -Current".
            GetAdministratorParams param = new GetAdministratorParams
            {
                ParameterSetName = "ByCurrentAdmin",
                Current = true
            };

            return this.Invoke<IAdministratorTasksMockable, GetAdministratorResults>(i => i.GetAdministrator(param), "GetAdministrators", "Get-XAAdministrator -Current");
        }

        /// <summary>
        /// Get hotfixes installed on one XenApp server.
        /// </summary>
        /// <param name="serverName">The name of the XenApp Server on which to query.</param>
        /// <returns>Returns the result of the XAConnector.Invoke(GetServerHotfix()) operation.</returns>
        public GetServerHotfixResults GetServerHotFixes(string serverName)
        {
            // The hotfix query targets exactly one server, and the command text names the same
            // server.
            ServerTaskParams param = new ServerTaskParams
            {
                ParameterSetName = "ByName",
                Servers = new string[] { serverName }
            };

            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Get-XAServerHotfix -Server {0}", serverName);
            return this.Invoke<IServerTasksMockable, GetServerHotfixResults>(i => i.GetServerHotfix(param), "GetServerHotFixes(serverName)", powershellCommand);
        }

        /// <summary>
        /// Get sessions on a server which matches serverName and sessionId.
        /// </summary>
        /// <param name="serverName">The XenApp server name to create filter.</param>
        /// <param name="sessionId">The session Id to create filter.</param>
        /// <returns>The results of the Invoke method, including all Session info that match the given serverName and sessionId.</returns>
        public GetSessionProfileResults GetSessionProfile(string serverName, int sessionId)
        {
            // Both the server name and the session id are required here, and the command text
            // names both.
            GetSessionProfileParams param = new GetSessionProfileParams
            {
                ParameterSetName = "ByName",
                ServerName = serverName,
                SessionId = sessionId
            };

            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Get-XASessionProfile -ServerName {0} -SessionId {1}", serverName, sessionId);
            return this.Invoke<ISessionTasksMockable, GetSessionProfileResults>(i => i.GetSessionProfile(param), "GetSessionProfile(serverName, sessionId)", powershellCommand);
        }

        /// <summary>
        /// Get sessions filtered by criteria.
        /// </summary>
        /// <param name="sessionParameters">Filter to search sssion.</param>
        /// <param name="fnName">Name of calling method.</param>
        /// <param name="timeout">(Optional) Command timeout in milliseconds</param>
        /// <returns>The result of the operation.</returns>
        private GetSessionResults GetSessions(GetSessionParams sessionParameters, string fnName, int? timeout)
        {
            StringBuilder powershellCommand = new StringBuilder();
            powershellCommand.Append("Get-XASession");

            if (!string.IsNullOrEmpty(sessionParameters.ServerName))
            {
                powershellCommand.AppendFormat(" -ServerName {0}", sessionParameters.ServerName);
            }

            // The command text shows a filter only when exactly one session id or account is
            // given. Longer arrays are still sent in the parameters but do not appear in the text.
            if (sessionParameters.SessionId != null && sessionParameters.SessionId.Length == 1)
            {
                powershellCommand.AppendFormat(" -SessionId {0}", sessionParameters.SessionId[0]);
            }

            if (sessionParameters.Account != null && sessionParameters.Account.Length == 1)
            {
                powershellCommand.AppendFormat(" -Account {0}", sessionParameters.Account[0].AccountDisplayName);
            }

            // DataLevel 2 means the full-detail query and is the only level reflected in the
            // command text, as " -Full".
            if (sessionParameters.DataLevel == (int)SessionDataLevel.Full)
            {
                powershellCommand.Append(" -Full");
            }

            // Unlike the three-argument Invoke, this forwards the caller's timeout, which may be
            // null.
            return this.Invoke<ISessionTasksMockable, GetSessionResults>(i => i.GetSession(sessionParameters), fnName, powershellCommand.ToString(), timeout);
        }

        /// <summary>
        /// Get sessions in a domain with userName.
        /// </summary>
        /// <param name="domain">The domain name to create filter.</param>
        /// <param name="userName">The UserName to create filter.</param>
        /// <returns>The results of the Invoke method, including all Session info that match the given domain\userName.</returns>
        public GetSessionResults GetSessions(string domain, string userName)
        {
            XAAccount account = new XAAccount { AccountType = AccountTypes.User, AccountDisplayName = domain + @"\" + userName };

            GetSessionParams param = new GetSessionParams
            {
                ParameterSetName = "ByAccount",
                Account = new XAAccount[] { account } 
            };

            return this.GetSessions(param, "GetSessions(domain,userName)", null);
        }

        /// <summary>
        /// Get sessions on a server which matches serverName and sessionId.
        /// </summary>
        /// <param name="serverName">The XenApp server name to create filter.</param>
        /// <param name="sessionId">The XenApp session Id to create filter.</param>
        /// <returns>The results of the Invoke method, including all Session info that match the given serverName and sessionId.</returns>
        public GetSessionResults GetSessions(string serverName, int sessionId)
        {
            GetSessionParams param = new GetSessionParams
            {
                ParameterSetName = "ByServerName",
                ServerName = serverName, 
                SessionId = new int[] { sessionId }
            };

            // No DataLevel is set, so this is the summary query. StopSession, DisconnectSession
            // and SendMessageToSession all use it for their lookup.
            return this.GetSessions(param, "GetSessions(serverName,sessionId)", null);
        }

        /// <summary>
        /// Get sessions on a server which matches serverName and sessionId.
        /// </summary>
        /// <param name="serverName">The XenApp server name to create filter.</param>
        /// <param name="sessionId">The XenApp session Id to create filter.</param>
        /// <param name="fullData">True/False indicating to us whether or not we received full data for this operation</param>
        /// <returns>The results of the Invoke method, including all Session info that match the given serverName and sessionId.</returns>
        public GetSessionResults GetSessions(string serverName, int sessionId, out bool fullData)
        {
            // First attempt to at least get full data:
            fullData = true;
            // The catch below handles only the Obrotro.Dmc.Common CommunicationException picked
            // by the using alias, not System.ServiceModel.CommunicationException. Any other
            // exception type propagates with fullData still true.
            try
            {
                GetSessionParams param = new GetSessionParams
                {
                    ParameterSetName = "ByServerName",
                    ServerName = serverName,
                    SessionId = new int[] { sessionId }, 
                    DataLevel = (int)SessionDataLevel.Full  // array index 2 will be "Full"
                };

                return this.GetSessions(param, "GetSessions(serverName,sessionId)", null);
            }
            catch (CommunicationException ex)
            {
                // Some Communication exceptions will still be thrown by 'Full' queries.
                fullData = false;

                // If the exception was triggered by a timeout, then fall back to partial results
                if (ex.InnerException != null &&
                    ex.InnerException.GetType() == typeof(TimeoutException))
                {
                    // The retry omits DataLevel, so it returns summary data and its command text
                    // has no -Full. fullData was set to false above, including when the exception
                    // is rethrown.
                    GetSessionParams param = new GetSessionParams
                    {
                        ParameterSetName = "ByServerName",
                        ServerName = serverName,
                        SessionId = new int[] { sessionId }
                    };

                    return this.GetSessions(param, "GetSessions(serverName,sessionId)", null);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Stop sessions on XenApp Server.
        /// </summary>
        /// <param name="session">The XASession object list.</param>
        /// <returns>The results of the Invoke method.</returns>
        private TaskResults StopSession(XASession[] session)
        {
            // Only the first session's id appears in the command text, and -1 stands in when the
            // array is null or empty. The whole array, including a null one, is passed to the
            // service unchanged.
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Stop-XASession -SessionId {0}", session != null && session.Length > 0 ? session[0].SessionId : -1);
            SessionTaskParams param = new SessionTaskParams 
            { 
                ParameterSetName = "ByServerName", 
                Sessions = session 
            };

            return this.Invoke<ISessionTasksMockable, TaskResults>(i => i.StopSession(param), "StopSession(session)", powershellCommand);
        }

        /// <summary>
        /// Stop session on XenApp Server.
        /// </summary>
        /// <param name="serverName">The XenApp server name.</param>
        /// <param name="sessionId">The XenApp server session Id.</param>
        /// <returns>The results of the Invoke method.</returns>
        public TaskResults StopSession(string serverName, int sessionId)
        {
            // Stopping takes two round trips: a lookup by server and id, then a stop of whatever
            // sessions the lookup returned. If the lookup finds nothing, the stop request carries
            // that empty result.
            GetSessionResults sessions = this.GetSessions(serverName, sessionId);
            return this.StopSession(sessions.Sessions);
        }

        /// <summary>
        /// Disconnect sessions on XenApp Server.
        /// </summary>
        /// <param name="session">The XASession object list.</param>
        /// <returns>The results of the Invoke method.</returns>
        private TaskResults DisconnectSession(XASession[] session)
        {
            // The command text shows only the first session's id, or -1 when there is none.
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Disconnect-XASession -SessionId {0}", session != null && session.Length > 0 ? session[0].SessionId : -1);

            SessionTaskParams param = new SessionTaskParams 
            { 
                ParameterSetName = "ByServerName", 
                Sessions = session,
            };

            return this.Invoke<ISessionTasksMockable, TaskResults>(i => i.DisconnectSession(param), "DisconnectSession(session)", powershellCommand);
        }

        /// <summary>
        /// Disconnect session on XenApp Server.
        /// </summary>
        /// <param name="serverName">The XenApp server name.</param>
        /// <param name="sessionId">The XenApp server session Id.</param>
        /// <returns>The results of the Invoke method.</returns>
        public TaskResults DisconnectSession(string serverName, int sessionId)
        {
            // This uses the same lookup-then-act sequence as StopSession, so the disconnect
            // targets the session objects the service returned rather than the raw id.
            GetSessionResults sessions = this.GetSessions(serverName, sessionId);
            return this.DisconnectSession(sessions.Sessions);
        }

        /// <summary>
        /// Send message to user's session.
        /// </summary>
        /// <param name="session">The XASession object list.</param>
        /// <returns>The results of the Invoke method.</returns>
        private TaskResults SendMessageToSession(XASession[] session, string message, string title, int timeout)
        {
            // Message and title are inserted into the command text exactly as given. The first
            // session id, or -1, is used as in the stop and disconnect calls.
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Send-XASessionMessage -SessionId {0} -MessageBody {1} -MessageTitle {2} -Timeout {3}", 
                session != null && session.Length > 0 ? session[0].SessionId : -1, 
                message, 
                title, 
                timeout);

            SendSessionMessageParams param = new SendSessionMessageParams 
            { 
                ParameterSetName = "ByServerName",
                Sessions = session,
                MessageBody = message,
                MessageTitle = title,
                Timeout = timeout
            };

            return this.Invoke<ISessionTasksMockable, TaskResults>(i => i.SendSessionMessage(param), "SendMessageToSession(session,message,title,timeout)", powershellCommand);
        }

        /// <summary>
        /// Send message to user's session on XenApp Server.
        /// </summary>
        /// <param name="serverName">The XenApp server name.</param>
        /// <param name="sessionId">The XenApp server session Id.</param>
        /// <param name="message">Message to user.</param>
        /// <param name="title">Message Title.</param>
        /// <param name="timeout">Message timeout.</param>
        /// <returns>The results of the Invoke method.</returns>
        public TaskResults SendMessageToSession(string serverName, int sessionId, string message, string title, int timeout)
        {
            // This uses the same lookup-then-act sequence. The message goes to every session the
            // lookup returned.
            var sessions = this.GetSessions(serverName, sessionId);
            return this.SendMessageToSession(sessions.Sessions, message, title, timeout);
        }

        /// <summary>
        /// Applications Enumeration filtered by criteria.
        /// </summary>
        /// <param name="applicationParameters">Filters to search application.</param>
        /// <param name="fnName">Name of calling method.</param>
        /// <returns>The results of the Invoke method.</returns>
        private GetAppResults GetApplications(GetAppParams applicationParameters, string fnName)
        {
            StringBuilder powershellCommand = new StringBuilder();
            powershellCommand.Append("Get-XAApplication");

            // An account appears in the command text only when exactly one is given.
            if (applicationParameters.Account != null && applicationParameters.Account.Length == 1)
            {
                powershellCommand.AppendFormat(" -Account {0}", applicationParameters.Account[0].AccountDisplayName);
            }

            // Several names are joined with commas, so {"App1","App2"} gives "-BrowserName
            // App1,App2". A null or empty array adds no -BrowserName.
            if (applicationParameters.Name != null && applicationParameters.Name.Length > 0)
            {
                powershellCommand.AppendFormat(" -BrowserName {0}", string.Join(",", applicationParameters.Name));
            }

            return this.Invoke<IAppTasksMockable, GetAppResults>(i => i.GetApp(applicationParameters), fnName, powershellCommand.ToString());
        }

        /// <summary>
        /// Applications Enumeration filtered by criteria.
        /// </summary>
        /// <param name="browserNames">Filters to search application.</param>
        /// <returns>The results of the Invoke method.</returns>
        public GetAppResults GetApplications(string[] browserNames)
        {
            GetAppParams param = new GetAppParams();

            param.ParameterSetName = "ByName";
            // A null browserNames is passed through as is, and the command text then has no
            // -BrowserName.
            param.Name = browserNames;

            return this.GetApplications(param, "GetApplications(browserNames)");
        }

        /// <summary>
        /// Get the XenApp Application icon.
        /// </summary>
        /// <param name="applicationName">The name of the XenApp application.</param>
        /// <returns>The results of the Invoke method, including icon object and icon data.</returns>
        public GetAppIconResults GetApplicationIcon(string applicationName)
        {
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Get-XAApplicationIcon -BrowserName {0}", applicationName);
            // The icon is looked up by the same browser name that appears in the command text.
            GetAppParams param = new GetAppParams
            {
                ParameterSetName = "ByName",
                Name = new string[] { applicationName }
            };

            return this.Invoke<IAppTasksMockable, GetAppIconResults>(i => i.GetAppIcon(param), "GetApplicationIcon(applicationName)", powershellCommand);
        }

        /// <summary>
        /// Get the server load for a XenApp server.
        /// </summary>
        /// <param name="serverName">The XenApp server name.</param>
        /// <returns>The results of the Invoke method, including server load information.</returns>
        public GetServerLoadResults GetServerLoad(string serverName)
        {
            string powershellCommand = string.Format(CultureInfo.InvariantCulture, "Get-XAServerLoad -ServerName {0}", serverName);

            // The load query targets a single server, matching the -ServerName in the command
            // text.
            ServerTaskParams param = new ServerTaskParams
            {
                ParameterSetName = "ByName",
                Servers = new string[] { serverName }
            };

            return this.Invoke<IServerTasksMockable, GetServerLoadResults>(i => i.GetServerLoad(param), "GetServerLoad(serverName)", powershellCommand);
        }

        #region Connection Management
        /// <summary>
        /// Gets a value indicating whether the XASDK WCF service can no longer be used, and
        /// needs to be recreated.
        /// </summary>
        public bool IsFaulted
        {
            get
            {
                // This reports only the stored flag and does not probe the connection.
                return this.isFaulted;
            }
        }

        /// <summary>
        /// Close the WCF connection to the Service.
        /// </summary>
        /// <param name="client">WCF client.</param>
        private static void CloseClient(IWcfClient client)
        {
            // Close on a faulted WCF channel throws, so closed and faulted clients are skipped.
            // Any exception from Close is logged and swallowed, so closing never throws to the
            // caller.
            if (client.State != CommunicationState.Closed && client.State != CommunicationState.Faulted)
            {
                try
                {
                    client.Close();
                }
                catch (Exception e)
                {
                    Log.TraceErr("XAConnector.CloseClient: exception caught: {0}", e.Message);
                }
            }
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Dispose the XAConnector.
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) holds the cleanup and is virtual so derived classes can release their
            // own resources. It does nothing here.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the XAConnector.
        /// </summary>
        /// <param name="disposing">True if called from Dispose().</param>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Service Address of XenApp.
        /// </summary>
        public ConnectorAddress ServiceAddress
        {
            get
            {
                return this.address;
            }
        }
        #endregion
    }
}
