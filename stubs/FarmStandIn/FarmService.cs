// Stands in for the farm SDK service (the XA SDK WCF service on a farm server): the operations
// of the eight service contracts the XA connector calls, answered from the farm model and,
// for disconnect, log off (stop), message and end process, changing it.
namespace FarmStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using Obrotro.XenApp.Commands;
    using Obrotro.XenApp.Service;

    /// <summary>
    /// The eight service contracts as one, so that one endpoint (one listener) serves them all at
    /// the service's address; each operation keeps its own contract's action.
    /// </summary>
    [ServiceContract(ConfigurationName = "IXenAppCommands")]
    public interface IXenAppCommands : IFarmTasks, IZoneTasks, IServerTasks, ILoadEvaluatorTasks, IAppTasks, IAccountTasks, ISessionTasks, IAdministratorTasks
    {
    }

    /// <summary>
    /// The farm SDK service over one farm model. Every operation reads or changes the model under
    /// one lock; replies carry copies, so a later change never alters a reply being sent.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        AddressFilterMode = AddressFilterMode.Any, IncludeExceptionDetailInFaults = true)]
    public class FarmService : IXenAppCommands
    {
        /// <summary>PowerShell error category ObjectNotFound.</summary>
        private const int ObjectNotFound = 13;

        /// <summary>PowerShell error category InvalidOperation.</summary>
        private const int InvalidOperation = 8;

        /// <summary>Session properties a summary (non-full) session query leaves out.</summary>
        private static readonly string[] FullOnlySessionData =
        {
            "AccessSessionGuid", "ApplicationState", "ClientBuffers", "ClientBuildNumber", "ClientCacheDisk", "ClientCacheLow",
            "ClientCacheMinBitmapSize", "ClientCacheSize", "ClientCacheTiny", "ClientCacheXms", "ClientDirectory", "ClientId",
            "ClientIPV4", "ClientProductId", "ClientType", "ClientVersion", "ColorDepth", "DirectXEnabled", "FlashEnabled",
            "HorizontalResolution", "ServerBuffers", "SmartAccessFilters", "UsbEnabled", "VerticalResolution", "VirtualIP", "WmpEnabled"
        };

        /// <summary>Server properties a common-data-only server query leaves out.</summary>
        private static readonly string[] FullOnlyServerData =
        {
            "IcaPortNumber", "IsSpoolerHealthy", "LicenseServerName", "LicenseServerPortNumber", "PcmMode", "RdpPortNumber", "SessionCount"
        };

        /// <summary>The farm model.</summary>
        private readonly FarmModel model;

        /// <summary>The name of the administrator "-Current" answers with.</summary>
        private readonly string currentAdministrator;

        /// <summary>
        /// Initializes a new instance of the <see cref="FarmService"/> class.
        /// </summary>
        /// <param name="model">The farm model.</param>
        /// <param name="currentAdministrator">The administrator "-Current" answers with; empty for the model's first.</param>
        public FarmService(FarmModel model, string currentAdministrator)
        {
            this.model = model;
            this.currentAdministrator = currentAdministrator;
        }

        #region Farm, zones, administrators

        /// <summary>Gets the farm (Get-XAFarm).</summary>
        public GetFarmResults GetFarm(GetFarmParams input)
        {
            lock (this.model)
            {
                XAFarm farm = Copy(this.model.Farm);
                farm.SessionCount = this.model.Servers.Sum(s => s.Sessions.Count);
                XAAdministrator current = this.FindCurrentAdministrator();
                farm.AdministratorType = current != null ? current.AdministratorType : AdministratorType.Unknown;
                return new GetFarmResults { Farm = farm };
            }
        }

        /// <summary>Gets the zones, or the one named (Get-XAZone).</summary>
        public GetZoneResults GetZone(GetZoneParams input)
        {
            lock (this.model)
            {
                return new GetZoneResults
                {
                    Zones = this.model.Zones.Where(z => string.IsNullOrEmpty(input.ZoneName) || Same(z.ZoneName, input.ZoneName)).Select(Copy).ToArray()
                };
            }
        }

        /// <summary>Gets the calling administrator, or administrators by name or id (Get-XAAdministrator).</summary>
        public GetAdministratorResults GetAdministrator(GetAdministratorParams input)
        {
            lock (this.model)
            {
                IEnumerable<XAAdministrator> administrators = this.model.Administrators;
                if (input.Current)
                {
                    XAAdministrator current = this.FindCurrentAdministrator();
                    administrators = current == null ? Enumerable.Empty<XAAdministrator>() : new[] { current };
                }

                administrators = administrators.Where(a => Matches(input.Name, a.AdministratorName) && Matches(input.Id, a.AdministratorId));
                return new GetAdministratorResults { Administrators = administrators.Select(Copy).ToArray() };
            }
        }

        #endregion

        #region Servers and load

        /// <summary>Gets servers by name, id, zone, worker group, load evaluator or application, online only or all (Get-XAServer [-Full]).</summary>
        public GetServerResults GetServer(GetServerParams input)
        {
            lock (this.model)
            {
                string[] inputNames = input.InputServer == null ? null : input.InputServer.Select(s => s.ServerName).ToArray();
                IEnumerable<ServerEntry> servers = this.model.Servers.Where(s =>
                    Matches(input.Name, s.Server.ServerName) &&
                    Matches(inputNames, s.Server.ServerName) &&
                    Matches(input.Id, s.Server.ServerId) &&
                    Matches(input.ZoneName, s.Server.ZoneName) &&
                    Matches(input.FolderPath, s.Server.FolderPath) &&
                    Matches(input.LoadEvaluatorName, s.LoadEvaluator) &&
                    (input.WorkerGroupName == null || this.model.WorkerGroups.Any(g => Matches(input.WorkerGroupName, g.WorkerGroupName) && Matches(g.ServerNames, s.Server.ServerName))) &&
                    (input.BrowserName == null || this.model.Apps.Any(a => Matches(input.BrowserName, a.App.BrowserName) && Matches(a.Servers, s.Server.ServerName))) &&
                    (!input.OnlineOnly || s.Online));

                List<XAServer> result = new List<XAServer>();
                foreach (ServerEntry server in servers)
                {
                    XAServer copy = Copy(server.Server);
                    copy.SessionCount = server.Sessions.Count;
                    if (input.CommonDataOnly)
                    {
                        Clear(copy, FullOnlyServerData);
                    }

                    result.Add(copy);
                }

                return new GetServerResults { Servers = result.ToArray() };
            }
        }

        /// <summary>Gets the load of the named servers, or of every online server (Get-XAServerLoad).</summary>
        public GetServerLoadResults GetServerLoad(ServerTaskParams input)
        {
            lock (this.model)
            {
                List<ErrorItem> errors = new List<ErrorItem>();
                List<XAServerLoad> loads = new List<XAServerLoad>();
                foreach (ServerEntry server in this.FindServers(input.Servers, errors))
                {
                    if (server.Online)
                    {
                        loads.Add(new XAServerLoad { ServerName = server.Server.ServerName, Load = this.ComputeLoad(server) });
                    }
                    else if (input.Servers != null)
                    {
                        errors.Add(Error("ServerUnavailable", InvalidOperation, server.Server.ServerName, "The server is not online."));
                    }
                }

                return new GetServerLoadResults { ServerLoads = loads.ToArray(), ErrorItems = errors.ToArray() };
            }
        }

        /// <summary>Gets the hotfixes installed on the named servers, or on every server (Get-XAServerHotfix).</summary>
        public GetServerHotfixResults GetServerHotfix(ServerTaskParams input)
        {
            lock (this.model)
            {
                List<ErrorItem> errors = new List<ErrorItem>();
                return new GetServerHotfixResults
                {
                    Hotfixes = this.FindServers(input.Servers, errors).SelectMany(s => s.Hotfixes).Select(Copy).ToArray(),
                    ErrorItems = errors.ToArray()
                };
            }
        }

        /// <summary>Not served.</summary>
        public GetLoadEvaluatorResults GetLoadEvaluator(GetLoadEvaluatorParams input) => throw NotServed();

        #endregion

        #region Sessions

        /// <summary>Gets sessions by server, ids, accounts or application, one row per running application (Get-XASession [-Full]).</summary>
        public GetSessionResults GetSession(GetSessionParams input)
        {
            lock (this.model)
            {
                string[] accounts = input.Account == null ? null : input.Account.Select(a => a.AccountDisplayName).ToArray();
                List<XASession> rows = new List<XASession>();
                foreach (SessionEntry session in this.model.Servers.SelectMany(s => s.Sessions))
                {
                    XASession s = session.Session;
                    if ((!string.IsNullOrEmpty(input.ServerName) && !Same(input.ServerName, s.ServerName)) ||
                        (input.SessionId != null && input.SessionId.Length > 0 && !input.SessionId.Contains(s.SessionId.Value)) ||
                        !Matches(accounts, s.AccountName) ||
                        (input.InputObject != null && !input.InputObject.Any(i => Same(i.ServerName, s.ServerName) && i.SessionId == s.SessionId)))
                    {
                        continue;
                    }

                    foreach (string app in session.Apps.Length > 0 ? session.Apps : new[] { s.BrowserName })
                    {
                        if (!string.IsNullOrEmpty(input.BrowserName) && !Same(input.BrowserName, app))
                        {
                            continue;
                        }

                        XASession row = Copy(s);
                        row.BrowserName = app;
                        row.CurrentTime = DateTime.UtcNow;
                        if (input.DataLevel != 2)
                        {
                            Clear(row, FullOnlySessionData);
                        }

                        rows.Add(row);
                    }
                }

                return new GetSessionResults { Sessions = rows.ToArray() };
            }
        }

        /// <summary>Logs the given sessions off: they leave their servers (Stop-XASession).</summary>
        public TaskResults StopSession(SessionTaskParams input)
        {
            return this.ActOnSessions(input.Sessions, (server, session) =>
            {
                server.Sessions.Remove(session);
                Console.WriteLine("{0:u} logged off session {1} of {2} on {3}", DateTime.UtcNow, session.Session.SessionId, session.Session.AccountName, server.Server.ServerName);
                return null;
            });
        }

        /// <summary>Disconnects the given sessions (Disconnect-XASession).</summary>
        public TaskResults DisconnectSession(SessionTaskParams input)
        {
            return this.ActOnSessions(input.Sessions, (server, session) =>
            {
                XASession s = session.Session;
                if (s.State == SessionConnectionState.Disconnected)
                {
                    return "The session is already disconnected.";
                }

                s.State = SessionConnectionState.Disconnected;
                s.DisconnectTime = DateTime.UtcNow;
                Console.WriteLine("{0:u} disconnected session {1} of {2} on {3}", DateTime.UtcNow, s.SessionId, s.AccountName, server.Server.ServerName);
                return null;
            });
        }

        /// <summary>Shows a message in the given sessions (Send-XASessionMessage); a disconnected session cannot show one.</summary>
        public TaskResults SendSessionMessage(SendSessionMessageParams input)
        {
            return this.ActOnSessions(input.Sessions, (server, session) =>
            {
                XASession s = session.Session;
                if (s.State == SessionConnectionState.Disconnected)
                {
                    return "The session is disconnected.";
                }

                session.Messages.Add(input.MessageTitle + ": " + input.MessageBody);
                Console.WriteLine("{0:u} message to session {1} of {2} on {3} (timeout {4}): {5}: {6}", DateTime.UtcNow, s.SessionId, s.AccountName, server.Server.ServerName, input.Timeout, input.MessageTitle, input.MessageBody);
                return null;
            });
        }

        /// <summary>Gets the user profile of a session (Get-XASessionProfile).</summary>
        public GetSessionProfileResults GetSessionProfile(GetSessionProfileParams input)
        {
            lock (this.model)
            {
                XASession target = input.InputObject != null && input.InputObject.Length > 0
                    ? input.InputObject[0]
                    : new XASession { ServerName = input.ServerName, SessionId = input.SessionId };
                ServerEntry server;
                SessionEntry session = this.FindSession(target, out server);
                if (session == null || session.Profile == null)
                {
                    return new GetSessionProfileResults { Profile = new XASessionProfile[0], ErrorItems = new[] { NotFound(target) } };
                }

                return new GetSessionProfileResults { Profile = new[] { Copy(session.Profile) } };
            }
        }

        /// <summary>Not served.</summary>
        public GetSessionProcessResults GetSessionProcess(GetSessionProcessParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults StopSessionProcess(StopSessionProcessParams input) => throw NotServed();

        #endregion

        #region Applications

        /// <summary>Gets published applications by browser name, id, server, folder or account (Get-XAApplication).</summary>
        public GetAppResults GetApp(GetAppParams input)
        {
            lock (this.model)
            {
                return new GetAppResults { Apps = this.FindApps(input).Select(a => Copy(a.App)).ToArray() };
            }
        }

        /// <summary>Gets the icons of published applications (Get-XAApplicationIcon).</summary>
        public GetAppIconResults GetAppIcon(GetAppParams input)
        {
            lock (this.model)
            {
                List<AppEntry> apps = this.FindApps(input).ToList();
                ErrorItem[] errors = (input.Name ?? new string[0])
                    .Where(n => !apps.Any(a => Same(a.App.BrowserName, n)))
                    .Select(n => Error("ApplicationNotFound", ObjectNotFound, n, "The application was not found.")).ToArray();
                return new GetAppIconResults
                {
                    Icons = apps.Select(a => new XAApplicationIcon
                    {
                        BrowserName = a.App.BrowserName,
                        IconData = a.Icon,
                        EncodedIconData = Convert.ToBase64String(a.Icon),
                        MachineName = a.App.MachineName
                    }).ToArray(),
                    ErrorItems = errors
                };
            }
        }

        #endregion

        #region Operations the console does not use

        /// <summary>Not served.</summary>
        public GetAccountResults GetAccount(GetAccountParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetAccountAuthorityResults GetAccountAuthority(GetAccountAuthorityParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults SetAdministrator(AdministratorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults NewAdministrator(AdministratorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAdministrator(AdministratorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AddAdministratorPrivilege(AdministratorPrivilegeParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAdministratorPrivilege(AdministratorPrivilegeParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetAppReportResults GetAppReport(GetAppParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetIcaFileResults GetIcaFile(GetIcaFileParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults SetApp(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults DuplicateApp(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults NewApp(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveApp(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AddAppAccount(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAppAccount(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AddAppFileType(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAppFileType(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AddAppServer(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAppServer(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AddAppWorkerGroup(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveAppWorkerGroup(AppTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults SetLoadEvaluator(LoadEvaluatorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults NewLoadEvaluator(LoadEvaluatorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveLoadEvaluator(LoadEvaluatorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults AttachLoadEvaluator(AttachLoadEvaluatorParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults DuplicateLoadEvaluator(LoadEvaluatorTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults SetServer(ServerTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults RemoveServer(ServerTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetMemoryOptimizationResults GetMemoryOptimization(ServerTaskParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults ConnectSession(ConnectSessionParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetClientModuleResults GetClientModule(GetClientModuleParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetSessionPrinterResults GetSessionPrinter(GetSessionPrinterParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public TaskResults SetServerZone(SetServerZoneParams input) => throw NotServed();

        /// <summary>Not served.</summary>
        public GetZoneHostResults GetZoneHosts(GetZoneParams input) => throw NotServed();

        #endregion

        #region Helpers

        /// <summary>
        /// Runs an action on each session given (once per server and session id, however many
        /// application rows name it) and reports those not found and those the action refused (all of
        /// them when the current administrator may only view the farm).
        /// </summary>
        /// <param name="sessions">The sessions, as a session query returned them.</param>
        /// <param name="action">The action; returns null when done, or why it was refused.</param>
        /// <returns>The task results.</returns>
        private TaskResults ActOnSessions(XASession[] sessions, Func<ServerEntry, SessionEntry, string> action)
        {
            lock (this.model)
            {
                List<ErrorItem> errors = new List<ErrorItem>();
                XAAdministrator current = this.FindCurrentAdministrator();
                bool viewOnly = current == null || current.AdministratorType == AdministratorType.ViewOnly;
                foreach (XASession target in (sessions ?? new XASession[0]).GroupBy(s => s.ServerName.ToUpperInvariant() + "@" + s.SessionId).Select(g => g.First()))
                {
                    ServerEntry server;
                    SessionEntry session = this.FindSession(target, out server);
                    string refused = session == null ? null : viewOnly ? "Access denied: the administrator may only view the farm." : action(server, session);
                    if (session == null)
                    {
                        errors.Add(NotFound(target));
                    }
                    else if (refused != null)
                    {
                        errors.Add(Error("InvalidSessionState", InvalidOperation, server.Server.ServerName + "/" + target.SessionId, refused));
                    }
                }

                return new TaskResults { ErrorItems = errors.ToArray() };
            }
        }

        /// <summary>
        /// Finds the session with a session's server name and id.
        /// </summary>
        private SessionEntry FindSession(XASession target, out ServerEntry server)
        {
            server = this.model.Servers.FirstOrDefault(s => Same(s.Server.ServerName, target.ServerName));
            return server == null ? null : server.Sessions.FirstOrDefault(e => e.Session.SessionId == target.SessionId);
        }

        /// <summary>
        /// Finds servers by name (all when null); names not in the farm become errors.
        /// </summary>
        private IEnumerable<ServerEntry> FindServers(string[] names, List<ErrorItem> errors)
        {
            if (names == null)
            {
                return this.model.Servers;
            }

            foreach (string name in names.Where(n => !this.model.Servers.Any(s => Same(s.Server.ServerName, n))))
            {
                errors.Add(Error("ServerNotFound", ObjectNotFound, name, "The server was not found in the farm."));
            }

            return this.model.Servers.Where(s => Matches(names, s.Server.ServerName)).ToList();
        }

        /// <summary>
        /// Finds published applications by the filters of an application query.
        /// </summary>
        private IEnumerable<AppEntry> FindApps(GetAppParams input)
        {
            string[] accounts = input.Account == null ? null : input.Account.Select(a => a.AccountDisplayName).ToArray();
            return this.model.Apps.Where(a =>
                Matches(input.Name, a.App.BrowserName) &&
                Matches(input.Id, a.App.ApplicationId) &&
                Matches(input.FolderPath, a.App.FolderPath) &&
                (input.Server == null || a.Servers.Any(s => Matches(input.Server, s))) &&
                (accounts == null || a.Accounts.Any(s => Matches(accounts, s))));
        }

        /// <summary>
        /// Finds the administrator "-Current" answers with.
        /// </summary>
        private XAAdministrator FindCurrentAdministrator()
        {
            return string.IsNullOrEmpty(this.currentAdministrator)
                ? this.model.Administrators.FirstOrDefault()
                : this.model.Administrators.FirstOrDefault(a => Same(a.AdministratorName, this.currentAdministrator));
        }

        /// <summary>
        /// Computes a server's load (0 idle to 10000 full) with its load evaluator: the highest of
        /// the enabled rules, here the server user load (sessions against the limit) and the
        /// processor use (between the no-load and full-load thresholds).
        /// </summary>
        private uint ComputeLoad(ServerEntry server)
        {
            XALoadEvaluator evaluator = this.model.LoadEvaluators.FirstOrDefault(e => Same(e.LoadEvaluatorName, server.LoadEvaluator));
            int load = 0;
            if (evaluator != null && evaluator.ServerUserLoadEnabled && evaluator.ServerUserLoad.GetValueOrDefault() > 0)
            {
                load = Math.Max(load, server.Sessions.Count * 10000 / evaluator.ServerUserLoad.Value);
            }

            if (evaluator != null && evaluator.CpuUtilizationEnabled && evaluator.CpuUtilization != null && evaluator.CpuUtilization.Length == 2)
            {
                int full = evaluator.CpuUtilization.Max(), none = evaluator.CpuUtilization.Min();
                load = Math.Max(load, server.Cpu <= none ? 0 : server.Cpu >= full ? 10000 : (server.Cpu - none) * 10000 / (full - none));
            }

            return (uint)Math.Min(load, 10000);
        }

        /// <summary>True when the filter is absent or names the value (case-insensitive).</summary>
        private static bool Matches(string[] filter, string value)
        {
            return filter == null || filter.Any(f => Same(f, value));
        }

        /// <summary>True when two names are the same, ignoring case.</summary>
        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A shallow copy of a data contract object.</summary>
        private static T Copy<T>(T item) where T : class
        {
            return (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        /// <summary>Sets the named (nullable or reference) properties of an object to null.</summary>
        private static void Clear(object item, string[] properties)
        {
            foreach (string name in properties)
            {
                item.GetType().GetProperty(name).SetValue(item, null, null);
            }
        }

        /// <summary>An error item.</summary>
        private static ErrorItem Error(string id, int category, string target, string message)
        {
            return new ErrorItem { ErrorId = id, ErrorCategory = category, Target = target, Message = message, IsError = true, Result = 1 };
        }

        /// <summary>The error item of a session not found.</summary>
        private static ErrorItem NotFound(XASession target)
        {
            return Error("SessionNotFound", ObjectNotFound, target.ServerName + "/" + target.SessionId, "The session was not found.");
        }

        /// <summary>The fault an operation the stand-in does not serve answers with.</summary>
        private static FaultException NotServed()
        {
            return new FaultException(string.Format(CultureInfo.InvariantCulture, "{0} is not served by the farm SDK stand-in.", OperationContext.Current.IncomingMessageHeaders.Action));
        }

        #endregion
    }
}
