/*
 * Exercises the DAO's machine reads and machine actions against a FakeBroker and a fake
 * delegated-administration channel. The FakeBroker's handler fills the records of GetChbCommon
 * calls according to the inner query name they carry. The read test checks how broker machine and
 * user records map onto RDS machine data and assigned users. Its rights handler throws, so any
 * rights check made during a read fails the test. The action test refuses every right, then checks
 * the operations that were asked and that no broker call followed.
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
    using Obrotro.Dmc.Connector.DA;
    using Obrotro.Dmc.Tests.Broker;
    using Obrotro.Dmc.Tests.DA;
    using Obrotro.Dmc.WebService;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;
    using Dao = Obrotro.Dmc.WebService.XDConsoleDao;
    using DAWcf = Obrotro.Dmc.Connector.DA.Wcf;
    using DiscoveredSite = Obrotro.Dmc.WebService.Discovery.Site;

    /// <summary>
    /// The machine jobs of a delivery-controller site: broker records mapped into the console's
    /// machine data, and actions refused by delegated administration before the broker is asked.
    /// </summary>
    [Collection("Broker")]
    public class MachinesTests
    {
        /// <summary>
        /// SID passed to the DAO to pick the machine; the handler answers GetMachine without
        /// looking at its arguments.
        /// </summary>
        private const string MachineSid = "S-1-5-21-1-42";

        [Fact]
        public void BrokerRecordsBecomeMachineDetails()
        {
            var broker = new FakeBroker(call =>
            {
                // GetChbCommon carries the broker query in its name argument; each branch stores
                // its answer in the call's records slot, and the handler returns null whatever the
                // call.
                if (call.Name == "GetChbCommon" && (string)call["name"] == "GetMachine")
                {
                    call["records"] = new object[]
                    {
                        new Bkr.Machine
                        {
                            Uid = 42, SID = MachineSid, MachineName = "D\\RDS1", IPAddress = "10.0.0.42", HostingServerName = "host1", AgentVersion = "7.6",
                            PowerState = Bkr.PowerState.On, RegistrationState = Bkr.RegistrationState.Registered, SessionSupport = Bkr.SessionSupport.MultiSession,
                            InMaintenanceMode = true, LoadIndex = 4000, LoadIndexes = new[] { "cpu:2500", "memory:5000", "bogus" },
                            SupportedPowerActions = new[] { "Restart", "TurnOff" }, WindowsConnectionSetting = Bkr.WindowsConnectionSetting.LogonEnabled,
                        },
                    };
                }
                else if (call.Name == "GetChbCommon" && (string)call["name"] == "GetUser")
                {
                    call["records"] = new object[] { new Bkr.User { SID = "S-1-5-21-1-500", Name = "D\\ann", FullName = "Ann Lee" } };
                }

                return null;
            });
            // This rights handler throws, so if reading machine data or assigned users asked
            // delegated administration anything, the test would fail.
            Dao dao = Connect(broker, (name, args) => { throw new InvalidOperationException("no rights are asked to read a machine"); });

            RDSMachineDynamicData rds = dao.GetRDSMachineDynamicData("site1", MachineSid);
            UsersAssignedToDesktopData users = dao.GetUsersAssignedToDesktop("site1", MachineSid);

            Assert.Equal(new object[] { MachineSid, "site1", "On", "Registered", true, "10.0.0.42", "host1", "LogonEnabled" },
                new object[] { rds.MachineId, rds.SiteId, rds.PowerStateString, rds.RegistrationStateString, rds.InMaintenanceMode, rds.IPAddress, rds.HostingServerName, rds.WindowsConnectionSettingString });
            // The asserts expect load values divided by 100: LoadIndex 4000 gives a total of 40,
            // "cpu:2500" gives 25 and "memory:5000" gives 50. The "bogus" entry has no colon and
            // must be skipped without error, and disk, never given, stays 0.
            Assert.Equal(new[] { 40.0, 25.0, 50.0, 0.0 }, new[] { rds.LoadEvaluatorData.TotalLoad, rds.LoadEvaluatorData.CPULoad, rds.LoadEvaluatorData.MemoryLoad, rds.LoadEvaluatorData.DiskLoad });
            // Only the machine's own power actions are offered for its state.
            Assert.True(rds.PowerControlOperationAvailability[PowerControlOperation.Restart]);
            // TurnOff in the machine's supported actions is expected to make ForcedShutdown
            // available; Suspend, backed by nothing in the list, is not available.
            Assert.True(rds.PowerControlOperationAvailability[PowerControlOperation.ForcedShutdown]);
            Assert.False(rds.PowerControlOperationAvailability[PowerControlOperation.Suspend]);

            // The assigned users are asked by the machine's broker uid, not by its SID.
            Assert.Equal("42", broker.Named("GetChbCommon").Single(c => (string)c["name"] == "GetUser").Arguments["MachineUid"]);
            UserData user = users.AssignedUsers.Single();
            Assert.Equal(new[] { "S-1-5-21-1-500", "D\\ann", "Ann Lee" }, new[] { user.Sid, user.Name, user.FullName });
        }

        [Fact]
        public void ActionsRefusedByDelegatedAdministrationNeverReachTheBroker()
        {
            var asked = new List<string>();
            var broker = new FakeBroker(call => null);
            Dao dao = Connect(broker, (name, args) =>
            {
                asked.Add((string)args[1]);
                // An empty scope list refuses every operation asked.
                args[0] = new DAWcf.ScopeReference[0];
                return new DAWcf.ReturnRecord { ReturnValue = "Success" };
            });

            Assert.Throws<UnauthorizedAccessException>(() => dao.SetMaintenanceModeOnMachines(true, new[] { MachineSid }, "site1"));
            Assert.Throws<UnauthorizedAccessException>(() => dao.PerformPowerControlOperationOnMachines(new[] { MachineSid }, PowerControlOperation.Shutdown, "site1"));

            // Power control is admitted by either the desktop OS or the server OS right; both were asked.
            Assert.Equal(new[] { "Broker:SetMachineMaintenanceMode", "Broker:NewHostingPowerAction_vdi", "Broker:NewHostingPowerAction_rds" }, asked);
            // The broker has no calls at all, so each refusal was raised before the broker was
            // contacted.
            Assert.Empty(broker.Calls);
        }

        /// <summary>
        /// A DAO over a session whose only site has one broker and one delegated administration service, both fakes.
        /// </summary>
        private static Dao Connect(FakeBroker broker, Func<string, object[], object> delegatedAdministration)
        {
            // Connects the fake broker at PostArthur, the same version given to the discovered
            // broker address below.
            broker.Connect(BrokerVersions.PostArthur);
            // The handler receives the operation name and argument array of each
            // delegated-administration call.
            new FakeChannel<IDelegatedAdminContractMockable>(delegatedAdministration).Register();

            var discovered = new DiscoveredSite();
            discovered.BrokerServiceAddresses.Add(new ConnectorAddress(new Uri("http://broker.test/")) { ServerName = "BROKER.TEST", Version = BrokerVersions.PostArthur });
            discovered.DAAddresses.Add(new ConnectorAddress(new Uri("http://broker.test/Admin")) { ServerName = "BROKER.TEST" });
            var site = new SiteInfo { Id = "site1" };
            // SetConnectorAddresses is non-public, so reflection passes it the discovered site,
            // whose broker and delegated-administration addresses the DAO then uses for this site.
            typeof(SiteInfo).GetMethod("SetConnectorAddresses", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(site, new object[] { discovered });

            var session = new LogOnSession { Win32Identity = WindowsIdentity.GetCurrent(), SitesById = new Dictionary<string, SiteInfo> { { "site1", site } } };
            return new Dao(session);
        }
    }
}
