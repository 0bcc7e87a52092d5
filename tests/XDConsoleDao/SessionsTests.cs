/*
 * Tests the DAO's session jobs against three fakes. The FakeBroker is answered by Records. A
 * delegated-administration fake logs each operation name and admits only the operations a test's
 * predicate accepts. A configuration-logging fake reports logging as disabled. Connect wires these
 * into a one-site logon session and also fills the site's rights map read at logon. The tests
 * cover refusal before any broker call, the broker calls made once an action is admitted, and the
 * mapping of broker records into console session data. They also cover the choice of virtual
 * resource for a user and the polled endpoint search with its abort.
 */
namespace Obrotro.Dmc.Tests.XDConsoleDao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.Connector.ConfigLogging;
    using Obrotro.Dmc.Connector.DA;
    using Obrotro.Dmc.Tests.Broker;
    using Obrotro.Dmc.Tests.DA;
    using Obrotro.Dmc.WebService;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;
    using ClWcf = Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using DAWcf = Obrotro.Dmc.Connector.DA.Wcf;
    using DiscoveredSite = Obrotro.Dmc.WebService.Discovery.Site;
    using Dao = Obrotro.Dmc.WebService.XDConsoleDao;

    /// <summary>
    /// A delivery site's session jobs: the delegated administration check before each action,
    /// and the broker's records turned into the console's session data.
    /// </summary>
    [Collection("Broker")]
    public class SessionsTests
    {
        /// <summary>
        /// Key of the one session Records knows; a session query with any other key gets no
        /// records.
        /// </summary>
        private const string SessionKey = "6f1c2b8e-0000-4000-8000-00000000000a";

        [Fact]
        public void ActionsAreAskedOfTheDelegatedAdministrationAndARefusalStopsThemBeforeTheBroker()
        {
            var asked = new List<string>();
            var broker = new FakeBroker(Records);
            // The predicate admits nothing, so each action below must fail before any broker call.
            var dao = Connect(broker, asked, operation => false);

            Assert.Throws<UnauthorizedAccessException>(() => dao.PerformSessionControlOperationOnSessions(new[] { SessionKey }, SessionControlOperation.LogOff, "site1"));
            Assert.Throws<UnauthorizedAccessException>(() => dao.PerformSessionControlOperationOnSessions(new[] { SessionKey }, SessionControlOperation.Disconnect, "site1"));
            Assert.Throws<UnauthorizedAccessException>(() => dao.SendMessageToSessions(new[] { SessionKey }, "Subject", "Text", "site1"));
            Assert.Throws<UnauthorizedAccessException>(() => dao.ShadowSession("site1", SessionKey));
            Assert.Throws<UnauthorizedAccessException>(() => dao.EndProcess("site1", "S-1-5-21-42", SessionKey, "7", "calc.exe"));
            Assert.Throws<UnauthorizedAccessException>(() => dao.ResetUserProfile("S-1-5-21-7", "site1", "S-1-5-21-42", ProfileType.MicrosoftRoamingProfile));

            // One operation is asked per action, in call order. Shadowing and ending a process are
            // checked as Director rights, and the roaming-profile reset is checked as a
            // machine-command right.
            Assert.Equal(new[] { "Broker:StopSession", "Broker:DisconnectSession", "Broker:SendSessionMessage", "Director:ShadowSession", "Director:KillProcess", "Broker:NewMachineCommand_UserprofilemanagerResetroamingprofile" }, asked);
            Assert.Empty(broker.Calls);

            // An empty selection leaves nothing to act on and asks nothing.
            dao.SendMessageToSessions(new string[0], "Subject", "Text", "site1");
            // The count is still six: the empty send neither threw nor asked a right.
            Assert.Equal(6, asked.Count);
        }

        [Fact]
        public void AdmittedSessionControlReachesTheBrokerWithTheSessionsKeysAndUids()
        {
            var asked = new List<string>();
            var broker = new FakeBroker(Records);
            // Only StopSession (log-off) and SendSessionMessage are admitted, so the later
            // disconnect stays refused.
            var dao = Connect(broker, asked, operation => operation == "Broker:StopSession" || operation == "Broker:SendSessionMessage");

            dao.PerformSessionControlOperationOnSessions(new[] { SessionKey }, SessionControlOperation.LogOff, "site1");
            dao.SendMessageToSessions(new[] { SessionKey }, "Subject", "Text", "site1");

            var stop = broker.Named("StopBrokerSession").Single();
            // The log-off reaches the broker as StopBrokerSession with a single object reference
            // whose property value is the session key parsed as a Guid.
            Assert.Equal(new Guid(SessionKey), ((Bkr.SdkObjectReference[])stop.Args.OfType<Bkr.SdkObjectReference[]>().Single()).Single().PropertyValue);
            var send = broker.Named("SendBrokerSessionMessage").Single();
            Assert.Contains("Subject", send.Args.OfType<string>());
            Assert.Contains("Text", send.Args.OfType<string>());
            Assert.Throws<UnauthorizedAccessException>(() => dao.PerformSessionControlOperationOnSessions(new[] { SessionKey }, SessionControlOperation.Disconnect, "site1"));
        }

        [Fact]
        public void SessionDataIsTheBrokersSessionOnItsMachineWithTheSitesRights()
        {
            var broker = new FakeBroker(Records);
            // Delegated administration admits every operation, but the logon rights hold only
            // SessionControl and Shadowing. The asserts show that the Authorized flags follow
            // those rights, so messaging comes out false.
            var dao = Connect(broker, new List<string>(), operation => true, AuthorizableAction.SessionControl, AuthorizableAction.Shadowing);

            FMASessionData data = dao.GetSessionData("site1", SessionKey);

            Assert.Equal(new object[] { "site1", SessionKey, "CORP\\alice", "CLIENT7", "HDX", SessionState.Active }, new object[] { data.SiteId, data.SessionId, data.UserName, data.ClientName, data.Protocol, data.SessionState });
            // The connected-via text is the session's gateway host name followed by its IP in
            // parentheses.
            Assert.Equal("gw.test (10.0.0.9)", data.ConnectedVia);
            Assert.True(data.SessionControlOperationAvailability[SessionControlOperation.LogOff]);
            Assert.True(data.SessionControlOperationAvailability[SessionControlOperation.Disconnect]);
            Assert.Equal(new object[] { true, false, true }, new object[] { data.SessionControlOperationsAuthorized, data.SendingMessageAuthorized, data.ShadowAuthorized });
            // The session's application in use is resolved through its application instance and
            // application records into published name, browser name and admin folder.
            Assert.Equal(new[] { "Notepad|notepad.exe|Office" }, data.RunningHostedApps.Select(a => a.Name + "|" + a.AdminName + "|" + a.FolderPath));

            // A key other than SessionKey gets an empty record list, and the not-found error
            // reaches the caller wrapped in a ConnectorException.
            var missing = Assert.Throws<ConnectorException>(() => dao.GetSessionData("site1", Guid.Empty.ToString()));
            Assert.IsType<NotFoundException>(missing.InnerException);
        }

        [Fact]
        public void UserResourceIsTheSessionsMachineOrAppsByKindAndTheGroupWithoutOne()
        {
            var broker = new FakeBroker(Records);
            var dao = Connect(broker, new List<string>(), operation => true);

            // The user SID matches the session Records knows, in group 3, so the resource is that
            // session's published-apps data. The machine id comes from the session's DesktopSID,
            // the group name from GetDesktopGroup, and the session type is RDS.
            var apps = Assert.IsType<RDSPublishedAppsSessionData>(dao.GetUserFMAVirtualResource("S-1-5-21-7", "site1", "3", null, SessionKey).VirtualResource);
            Assert.Equal(new object[] { "S-1-5-21-42", SessionKey, "3", "Apps DG", FMASessionType.RDS }, new object[] { apps.MachineId, apps.SessionId, apps.DeliveryGroupId, apps.DeliveryGroupName, apps.SessionType });
            // The icon URL is built from the application's IconUid and the site id.
            Assert.Equal("/Director/IconService.aspx?iconId=12&siteId=site1", apps.RunningApps.Single().IconUrl);

            // No session of the user in the group and no machine named: the group itself.
            Assert.IsType<DeliveryGroupData>(dao.GetUserFMAVirtualResource("S-1-5-21-8", "site1", "3", null, null).VirtualResource);
        }

        [Fact]
        public void EndpointSessionsAreHandedOutByKindOnceEverySiteAnsweredAndAnAbortForgetsTheSearch()
        {
            var dao = Connect(new FakeBroker(Records), new List<string>(), operation => true);

            // The first call can return with LoadInProgress still set. The loop polls every 50 ms,
            // at most 100 times (about five seconds), until the load is reported finished.
            EndpointSessionsData data = dao.GetEndpointSessions("CLIENT7");
            for (int i = 0; data.LoadInProgress && i < 100; i++)
            {
                System.Threading.Thread.Sleep(50);
                data = dao.GetEndpointSessions("CLIENT7");
            }

            Assert.False(data.LoadInProgress);
            Assert.Equal(SessionKey, Assert.Single(data.RDSPublishedAppsSessions).SessionId);
            // The only session is an application session on a multi-session machine, so it is
            // listed under published-app sessions and no VDI machine appears.
            Assert.Empty(data.VDIMachines);

            var session = new LogOnSession();
            // The task is never completed, so the cached search is still pending when the abort
            // runs.
            var search = new AsyncEndpointSessionsSearch { Task = new System.Threading.Tasks.TaskCompletionSource<bool>().Task };
            session.EndpointSessionsSearchCache["CLIENT8"] = new List<AsyncEndpointSessionsSearch> { search };
            // The abort is expected to cancel the search's token and to remove the client's entry
            // from the session's cache.
            new Dao(session).AbortEndpointSessionsRetrieval("CLIENT8");
            Assert.True(search.CancellationTokenSource.IsCancellationRequested);
            Assert.False(session.EndpointSessionsSearchCache.ContainsKey("CLIENT8"));
        }

        /// <summary>
        /// The broker's records: one application session of CORP\alice on a registered multi-session machine.
        /// </summary>
        private static Bkr.ReturnRecord Records(BrokerCall call)
        {
            // Only GetChbCommon calls get records; any other broker call, and any inner name not
            // listed, is left without records, and every call is answered with null.
            if (call.Name == "GetChbCommon")
            {
                Dictionary<string, object> args = call.Arguments;
                switch ((string)call["name"])
                {
                    case "GetSession":
                        // A session query matches on the session key, on user S-1-5-21-7, on
                        // client CLIENT7 or on the presence of any filter argument. Anything else,
                        // such as user S-1-5-21-8, gets an empty record list.
                        bool known = (args.ContainsKey("SessionKey") && (string)args["SessionKey"] == SessionKey)
                            || (args.ContainsKey("UserSID") && (string)args["UserSID"] == "S-1-5-21-7")
                            || (args.ContainsKey("ClientName") && (string)args["ClientName"] == "CLIENT7")
                            || args.ContainsKey("filter");
                        call["records"] = known ? new object[] { Session() } : new object[0];
                        break;
                    case "GetMachine":
                        // GetMachine ignores its arguments and returns the one multi-session
                        // machine, whose SID and group uid 3 match the session's DesktopSID and
                        // DesktopGroupUid.
                        call["records"] = new object[] { new Bkr.Machine { Uid = 42, SID = "S-1-5-21-42", MachineName = "CORP\\RDS1", DNSName = "rds1.test", DesktopGroupUid = 3, RegistrationState = Bkr.RegistrationState.Registered, PowerState = Bkr.PowerState.On, SessionSupport = Bkr.SessionSupport.MultiSession } };
                        break;
                    case "GetDesktopGroup":
                        call["records"] = new object[] { new Bkr.DesktopGroup { Uid = 3, Name = "Apps DG", PublishedName = "Apps", DesktopKind = Bkr.DesktopKind.Shared, SessionSupport = Bkr.SessionSupport.MultiSession } };
                        break;
                    case "GetApplicationInstance":
                        // ApplicationUid 5 links this instance to the Application record below,
                        // whose IconUid 12 appears in the expected icon URL.
                        call["records"] = new object[] { new Bkr.ApplicationInstance { ApplicationUid = 5 } };
                        break;
                    case "GetApplication":
                        call["records"] = new object[] { new Bkr.Application { Uid = 5, PublishedName = "Notepad", BrowserName = "notepad.exe", AdminFolderName = "Office", IconUid = 12 } };
                        break;
                }
            }

            return null;
        }

        private static Bkr.Session Session()
        {
            // The session is Active, of type Application, on group 3 and machine S-1-5-21-42, and
            // its one application in use matches the PublishedName of the Application record.
            return new Bkr.Session
            {
                SessionKey = new Guid(SessionKey), Uid = 9, UserName = "CORP\\alice", ClientName = "CLIENT7", Protocol = "HDX",
                SessionState = Bkr.SessionState.Active, PowerState = Bkr.PowerState.On, SessionSupport = Bkr.SessionSupport.MultiSession,
                SessionType = Bkr.SessionType.Application, ApplicationsInUse = new[] { "Notepad" }, DesktopSID = "S-1-5-21-42", DesktopGroupUid = 3,
                ConnectedViaHostName = "gw.test", ConnectedViaIP = "10.0.0.9"
            };
        }

        /// <summary>
        /// A DAO for a session whose only site "site1" has a broker (the fake), a delegated
        /// administration service that admits the operations the test says, a configuration log
        /// that is disabled, and the given rights read at logon.
        /// </summary>
        private static Dao Connect(FakeBroker broker, List<string> asked, Func<string, bool> admits, params AuthorizableAction[] rights)
        {
            broker.Connect(BrokerVersions.PostArthur);
            new FakeChannel<IDelegatedAdminContractMockable>((name, args) =>
            {
                // args[1] is the operation name. args[0] receives the scopes returned: one scope
                // named All when the predicate admits the operation, and none when it refuses.
                string operation = (string)args[1];
                asked.Add(operation);
                args[0] = admits(operation) ? new[] { new DAWcf.ScopeReference { ScopeId = Guid.Empty, ScopeName = "All" } } : new DAWcf.ScopeReference[0];
                return new DAWcf.ReturnRecord { ReturnValue = "Success" };
            }).Register();
            new FakeChannel<IConfigLoggingContractMockable>((name, args) =>
            {
                // Every configuration-logging call is answered with a site whose logging state is
                // Disabled in the en-US locale.
                args[0] = new ClWcf.Site { LoggingState = "Disabled", LoggingLocale = "en-US" };
                return new ClWcf.ReturnRecord { ReturnValue = "Success" };
            }).Register();

            var discovered = new DiscoveredSite();
            discovered.BrokerServiceAddresses.Add(new ConnectorAddress(new Uri("http://broker.test/")) { Version = BrokerVersions.PostArthur });
            discovered.DAAddresses.Add(new ConnectorAddress(new Uri("http://ddc.test/Admin")));
            discovered.ConfigLoggingAddresses.Add(new ConnectorAddress(new Uri("http://ddc.test/Log")));
            var site = new SiteInfo { Id = "site1", Name = "Site 1" };
            typeof(SiteInfo).GetMethod("SetConnectorAddresses", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(site, new object[] { discovered });
            var authorization = new Map<AuthorizableAction, bool>();
            // Every AuthorizableAction gets an entry that is true only when listed in rights, so a
            // right the test leaves out reads as false rather than missing.
            foreach (AuthorizableAction action in Enum.GetValues(typeof(AuthorizableAction)))
            {
                authorization.Add(action, rights.Contains(action));
            }

            // AuthorizationData is set through reflection in place of the rights that logon would
            // read.
            typeof(SiteInfo).GetProperty("AuthorizationData").SetValue(site, authorization);
            var session = new LogOnSession { Win32Identity = WindowsIdentity.GetCurrent(), SitesById = new Dictionary<string, SiteInfo> { { "site1", site } } };
            return new Dao(session);
        }
    }
}
