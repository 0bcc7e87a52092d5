/*
 * Drives the DAO's dashboard calls against an ODataRecorder that answers monitoring-service
 * requests from queued OData feeds and keeps the text of each request it receives. Connect builds
 * a logon session with one site whose connector addresses point at that recorder and at a
 * delegated-administration address. When a handler is passed, Connect also registers a fake
 * channel that answers delegated-administration calls. Each test compares the recorded request
 * text and the DAO's result. It also checks that an unknown site, a zero window and refused rights
 * fail with the expected exceptions.
 */
namespace Obrotro.Dmc.Tests.XDConsoleDao
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.DA;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.Tests.DA;
    using Obrotro.Dmc.Tests.Monitoring;
    using Obrotro.Dmc.WebService;
    using Xunit;
    using Dao = Obrotro.Dmc.WebService.XDConsoleDao;
    using DAWcf = Obrotro.Dmc.Connector.DA.Wcf;

    /// <summary>
    /// The dashboard part of the delivery-controller DAO, with the monitoring service and the
    /// delegated administration service replaced by the tests' doubles.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>
        /// The only site id the session knows; the failure test expects any other id to raise
        /// ArgumentException.
        /// </summary>
        private const string SiteId = "site-1";

        private static Dao Connect(ODataRecorder monitoring, Func<string, object[], object> das = null)
        {
            var site = new SiteInfo { Id = SiteId, Name = "Site" };
            // SiteInfo's connector addresses are read from a non-public field through reflection:
            // a map keyed by connector interface that is filled in place, so the DAO, which is
            // given only the session, reaches both endpoints through this site.
            var addresses = (Dictionary<Type, ICollection<ConnectorAddress>>)typeof(SiteInfo).GetField("connectorAddressesByType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(site);
            // The recorder's own base address is registered, so each monitoring request the DAO
            // makes lands in monitoring.Last and monitoring.Requests.
            addresses[typeof(IMonitoringServiceConnector)] = new Collection<ConnectorAddress> { new ConnectorAddress(new Uri(monitoring.BaseAddress)) { Version = new Version("7.6") } };
            addresses[typeof(IDAConnector)] = new Collection<ConnectorAddress> { new ConnectorAddress(new Uri("http://ddc.test/Admin")) };
            // Without a handler no delegated-administration fake is registered, so callers that
            // pass none must not reach a rights check.
            if (das != null)
            {
                new FakeChannel<IDelegatedAdminContractMockable>(das).Register();
            }

            var session = new LogOnSession { SitesById = new Dictionary<string, SiteInfo> { { SiteId, site } }, Win32Identity = WindowsIdentity.GetCurrent() };
            return new Dao(session);
        }

        /// <summary>
        /// Builds one failure-trend entry whose properties are each written as name, OData type and
        /// value separated by bars; for example, MachineRow(4, 2) is a row of failure type 4 with a
        /// total count of 2.
        /// </summary>
        private static string MachineRow(int type, int count, string trend = "")
        {
            return ODataRecorder.Entry("MachineFailureTrend", "m" + type, trend, "MachineFailureType|Edm.Int32|" + type, "TotalFailureCount|Edm.Int32|" + count, "TotalFailureDate|Edm.DateTime|2026-03-05T00:00:00");
        }

        [Fact]
        public void MonitoringFailureRowsBecomeCountsByConsoleTypeAndTheConsolidatedRowIsAny()
        {
            using (var monitoring = new ODataRecorder())
            {
                // The asserts expect row type -1 to be counted under Any, type 4 under
                // Unregistered and type 3 under StuckOnBoot, and FailedToStart to have no key
                // because no row carries it.
                monitoring.Answer(ODataRecorder.Feed(MachineRow(-1, 5) + MachineRow(4, 2) + MachineRow(3, 3)));

                var data = Connect(monitoring).GetFailedVDIMachinesData(SiteId);

                Assert.Contains("/methods/GetMachineFailureTrendsByTypeLatest", monitoring.Last);
                Assert.Contains("sessionSupport=1", monitoring.Last);
                Assert.Equal(SiteId, data.SiteId);
                Assert.Equal(5, data.FailuresByType[VDIMachineFailureType.Any]);
                Assert.Equal(2, data.FailuresByType[VDIMachineFailureType.Unregistered]);
                Assert.Equal(3, data.FailuresByType[VDIMachineFailureType.StuckOnBoot]);
                Assert.False(data.FailuresByType.ContainsKey(VDIMachineFailureType.FailedToStart));
                Assert.Throws<ArgumentException>(() => Connect(monitoring).GetFailedVDIMachinesData("unknown-site"));
            }
        }

        [Fact]
        public void ConnectedSessionsChooseTheLatestIntervalsOrTheWindowFromTheStartTime()
        {
            using (var monitoring = new ODataRecorder())
            {
                var point = ODataRecorder.Entry("TrendItem", "t", string.Empty, "Date|Edm.DateTime|2026-03-05T10:00:00", "Value|Edm.Double|7");
                // The same point is queued twice because the latest call and the windowed call
                // each take one answer, in request order.
                monitoring.Answer(ODataRecorder.Feed(point));
                monitoring.Answer(ODataRecorder.Feed(point));
                var dao = Connect(monitoring);

                var latest = dao.GetConnectedSessionsDataLatest(SiteId, 15, 60);
                Assert.Contains("/methods/GetConcurrentSessionsTrendLatest", monitoring.Last);
                Assert.Contains("numberOfIntervals=60", monitoring.Last);
                Assert.Equal(7, latest.NumberOfConnectedSessionsByMinute.Single().Number);
                // The point's DateTime is expected back as Unix milliseconds, read as UTC.
                Assert.Equal(new DateTimeOffset(2026, 3, 5, 10, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds(), latest.NumberOfConnectedSessionsByMinute.Single().Date);

                long start = new DateTimeOffset(2026, 3, 5, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
                // With the start at midnight and 15 as the third argument, the asserts expect a
                // request without Latest in its method name and an end 15 hours after the start.
                dao.GetConnectedSessionsData(SiteId, start, 15);
                Assert.DoesNotContain("Latest", monitoring.Last);
                Assert.Contains("startDate=datetime'2026-03-05T00:00:00'", monitoring.Last);
                Assert.Contains("endDate=datetime'2026-03-05T15:00:00'", monitoring.Last);

                Assert.Throws<ArgumentException>(() => dao.GetConnectedSessionsData(SiteId, start, 0));
            }
        }

        [Fact]
        public void BulkActionRefusedByDelegatedAdministrationResolvesNoMachine()
        {
            using (var monitoring = new ODataRecorder())
            {
                var asked = new List<string>();
                var dao = Connect(monitoring, (name, args) =>
                {
                    // args[1] carries the name of the operation being checked, and args[0] is the
                    // scope list handed back to the DAO; the empty list gives the caller no scope,
                    // and the DAO treats that as a refusal.
                    asked.Add((string)args[1]);
                    args[0] = new DAWcf.ScopeReference[0];
                    return new DAWcf.ReturnRecord { ReturnValue = "Success" };
                });

                Assert.Throws<UnauthorizedAccessException>(() => dao.PerformPowerControlOperationOnAllVdiMachines(PowerControlOperation.Shutdown, SiteId, new Collection<SearchCriterion<VDIMachineField>>(), new Collection<string>()));
                Assert.Throws<UnauthorizedAccessException>(() => dao.SendMessageToAllSessions("s", "m", SiteId, new Collection<SearchCriterion<SessionField>>(), new Collection<string>()));

                // Each bulk action asks exactly one right. The empty request list shows that the
                // refusal comes before any monitoring request is sent.
                Assert.Equal(new[] { "Broker:NewHostingPowerAction_vdi", "Broker:SendSessionMessage" }, asked);
                Assert.Empty(monitoring.Requests);
            }
        }
    }
}
