/*
 * Checks the OData requests that MonitoringServiceConnector sends and how it reads the answers.
 * ODataRecorder records each request URL in Requests and Last, and serves the answers queued with
 * Answer. Connect gives the connector an address version, "7.6" unless a test passes another. With
 * "7.1", no MachineRole filter is added and hotfix lists come back empty without a request.
 */
namespace Obrotro.Dmc.Tests.Monitoring
{
    using System;
    using System.Linq;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Monitoring.Repository.Enums;
    using Xunit;

    /// <summary>
    /// The monitoring connector's query building (filters, paging, time ranges) and enum
    /// conversions, observed as the OData requests its client sends.
    /// </summary>
    public class MonitoringServiceConnectorTests
    {
        /// <summary>
        /// Has 850 milliseconds so the request can show that they are dropped: startDate is sent as
        /// 2026-03-05T14:07:09.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 3, 5, 14, 7, 9, 850);
        private static readonly DateTime End = new DateTime(2026, 3, 6, 0, 0, 0);

        private static MonitoringServiceConnector Connect(ODataRecorder service, string version = "7.6")
        {
            // The version on the address decides which filters and queries the connector uses.
            var address = new ConnectorAddress(new Uri(service.BaseAddress)) { Version = new Version(version) };
            return new MonitoringServiceConnector(address, new VoidImpersonator());
        }

        [Fact]
        public void MachineFailureTrendSendsTypeAndSessionSupportAndReadsConsolidatedRowForAllTypes()
        {
            using (var service = new ODataRecorder())
            {
                var connector = Connect(service);
                // Builds one trend row for a failure type, with one inline trend item holding the
                // given value.
                Func<string, string, string> row = (type, value) => ODataRecorder.Entry(
                    "MachineFailureTrend", type,
                    ODataRecorder.Inline("FailureTrend", ODataRecorder.Entry("TrendItem", "t" + type, string.Empty, "Date|Edm.DateTime|2026-03-05T00:00:00", "Value|Edm.Double|" + value)),
                    "MachineFailureType|Edm.Int32|" + type, "TotalFailureCount|Edm.Int32|1", "TotalFailureDate|Edm.DateTime|2026-03-05T00:00:00");
                // For all types, the connector reads the "-1" row, so the result is 7 rather than
                // the 3 of the type-2 row. The second answer is served to the next call.
                service.Answer(ODataRecorder.Feed(row("2", "3") + row("-1", "7")));
                service.Answer(ODataRecorder.Feed(row("2", "3")));

                // True becomes sessionSupport=1 and Unknown becomes machineFailureType=0. The null
                // end date is sent as an empty endDate.
                var all = connector.GetMachineFailureTrend(true, Start, null, 60, MachineFaultStateCode.Unknown);
                Assert.Contains("/methods/GetMachineFailureTrendsByType", service.Last);
                Assert.Contains("startDate=datetime'2026-03-05T14:07:09'", service.Last);
                Assert.Contains("endDate=&intervalLength=60&", service.Last);
                Assert.Contains("machineFailureType=0&sessionSupport=1", service.Last);
                Assert.Contains("$expand=FailureTrend", service.Last);
                Assert.Equal(7.0, all.Single().Value);

                // False becomes sessionSupport=2 and StuckOnBoot becomes 3. The queued answer has
                // only a type-2 row, so no row matches and the result is null.
                var missing = connector.GetMachineFailureTrendLatest(false, 60, 24, MachineFaultStateCode.StuckOnBoot);
                Assert.Contains("intervalLength=60&numberOfIntervals=24&machineFailureType=3&sessionSupport=2", service.Last);
                Assert.Null(missing);
            }
        }

        [Fact]
        public void SessionsTrendAsksOneSeriesPerConnectionState()
        {
            using (var service = new ODataRecorder())
            {
                // One call sends three requests with the same range, groups and empty session
                // support filter. Connection state is 1 first, then 2, then empty for all states.
                Connect(service).GetSessionsTrend("dg1,dg2", Start, End, 15, out _, out _, out _);

                var requests = service.Requests.ToArray();
                Assert.Equal(3, requests.Length);
                Assert.All(requests, r => Assert.Contains("endDate=datetime'2026-03-06T00:00:00'&intervalLength=15&desktopGroupsFilter='dg1,dg2'&sessionSupportFilter=''", r));
                Assert.EndsWith("connectionStateFilter='1'", requests[0]);
                Assert.EndsWith("connectionStateFilter='2'", requests[1]);
                Assert.EndsWith("connectionStateFilter=''", requests[2]);
            }
        }

        [Fact]
        public void SessionSummaryPagesAndSortsOnlyWhenAskedAndReturnsTheServiceTotal()
        {
            using (var service = new ODataRecorder())
            {
                var connector = Connect(service);
                // The feed holds one row but reports an inline count of 42. The total must come
                // from that count, not from the rows.
                service.Answer(ODataRecorder.Feed(ODataRecorder.Entry("SessionSummary", "s", string.Empty, "Id|Edm.Guid|" + Guid.NewGuid(), "AverageSessionCount|Edm.Double|1", "AverageUserCount|Edm.Double|1", "PeakUserCount|Edm.Int32|1", "UniqueUserCount|Edm.Int32|1", "AverageHoursPerDay|Edm.Double|1"), "42"));
                long total;

                // A skip and a take of -1 and an empty sort field leave out $skip, $top and
                // $orderby. $inlinecount=allpages is still sent.
                var page = connector.GetSessionSummary(Start, End, "dg", "1", "2", -1, -1, string.Empty, true, out total);
                Assert.DoesNotContain("$skip", service.Last);
                Assert.DoesNotContain("$top", service.Last);
                Assert.DoesNotContain("$orderby", service.Last);
                Assert.Contains("$inlinecount=allpages", service.Last);
                Assert.Equal(42, total);
                Assert.Single(page);

                service.Answer(ODataRecorder.Feed(string.Empty, "42"));
                // Here the first number is the skip and the second the take. False sorts
                // descending.
                connector.GetSessionSummary(Start, End, "dg", "1", "2", 20, 10, "PeakUserCount", false, out total);
                Assert.Contains("$skip=20&$top=10&$orderby=PeakUserCount desc", service.Last);
            }
        }

        [Fact]
        public void MachineSearchesAddTheVdaRoleFromArthurOnAndTranslateTheDynamicQuery()
        {
            using (var service = new ODataRecorder())
            {
                // The dynamic query is translated: StartsWith becomes startswith, > becomes gt and
                // new(Name, Sid) becomes $select=Name,Sid. The MachineRole term is joined with
                // "and". DynamicQueryInput takes the take before the skip, giving $skip=10&$top=5.
                Connect(service).SearchMachines(new DynamicQueryInput("Name.StartsWith(\"W\") and CurrentSessionCount > 0", "new(Name, Sid)", "Name desc", 5, 10));
                Assert.Contains("/data/Machines()?$filter=(startswith(Name,'W') and (CurrentSessionCount gt 0)) and (MachineRole eq 0)", service.Last);
                Assert.Contains("$orderby=Name desc", service.Last);
                Assert.Contains("$skip=10&$top=5", service.Last);
                Assert.Contains("$select=Name,Sid", service.Last);

                // The count is answered as plain text.
                service.Answer("3");
                Assert.Equal(3, Connect(service, "7.1").GetNumberOfMatchingMachines(new DynamicQueryInput { Filter = "Name == \"W1\"" }));
                Assert.Contains("/data/Machines()/$count?$filter=Name eq 'W1'", service.Last);
                Assert.DoesNotContain("MachineRole", service.Last);

                Connect(service).GetMachineSidsFromConnections(new DynamicQueryInput { Filter = "ClientName != null", Select = "new(Session.Machine.Sid as Sid)" });
                // For connections, the role filter follows the navigation path to the session's
                // machine.
                Assert.Contains("(Session/Machine/MachineRole eq 0)", service.Last);
            }
        }

        [Fact]
        public void DeliveryGroupMachinesAreLiveOrDeletedVdasOfTheGroup()
        {
            using (var service = new ODataRecorder())
            {
                var group = Guid.NewGuid();
                Connect(service).GetMachinesInDeliveryGroup(group);
                // Besides the group and role, only lifecycle states 0 and 1 are accepted.
                Assert.Contains("/data/Machines()?$filter=((DesktopGroup/Id eq guid'" + group + "') and (MachineRole eq 0)) and ((LifecycleState eq 0) or (LifecycleState eq 1))", service.Last);

                Connect(service, "7.1").GetMachinesInDeliveryGroup(group);
                Assert.DoesNotContain("MachineRole", service.Last);
            }
        }

        [Fact]
        public void HotfixQueriesWaitForArthurAndQuoteOnlyASanitizedSid()
        {
            using (var service = new ODataRecorder())
            {
                // With "7.1", no request is made at all.
                Assert.Empty(Connect(service, "7.1").GetMachineHotfixList("S-1-5-21"));
                Assert.Empty(service.Requests);

                // The quote and the backslash are removed from the SID before it is quoted, giving
                // 'S-1-5-21'. Only hotfixes whose CurrentState is true are asked for, ordered by
                // name.
                Connect(service).GetMachineHotfixList("S-1-5\"-21\\");
                Assert.Contains("/data/MachineHotfixLogs()?$filter=((Machine/Sid eq 'S-1-5-21') and (Machine/MachineRole eq 0)) and (CurrentState eq true)", service.Last);
                Assert.Contains("$orderby=Hotfix/Name", service.Last);
            }
        }

        /// <summary>
        /// The mapping is case-sensitive: "RDS" gives 2, "VDI" gives 1, and lowercase "rds" falls
        /// back to 0.
        /// </summary>
        [Theory]
        [InlineData("RDS", "machineType=2")]
        [InlineData("VDI", "machineType=1")]
        [InlineData("rds", "machineType=0")]
        public void HistoricalConnectionFailuresMapTheMachineType(string machineType, string expected)
        {
            using (var service = new ODataRecorder())
            {
                var group = Guid.NewGuid();
                // The paging and sort arguments are passed through as offset, limit, sortField and
                // isAscending.
                Connect(service).SearchHistoricalConnectionFailures("S-1-5-7", group.ToString(), Start, End, "3", machineType, 40, 20, "FailureTime", false);

                Assert.Contains("/data/SearchHistoricalConnectionFailures", service.Last);
                Assert.Contains("desktopGroupId=guid'" + group + "'", service.Last);
                Assert.Contains("failureType='3'&" + expected + "&offset=40&limit=20&sortField='FailureTime'&isAscending=false", service.Last);
            }
        }

        [Fact]
        public void HostedAppDeliveryGroupsAreReadThroughTheApplicationsKeyAsIdAndName()
        {
            using (var service = new ODataRecorder())
            {
                var app = Guid.NewGuid();
                var group = Guid.NewGuid();
                // The answered Guid Id is returned as a string, next to the Name.
                service.Answer(ODataRecorder.Feed(ODataRecorder.Entry("DesktopGroup", "g", string.Empty, "Id|Edm.Guid|" + group, "Name|Edm.String|Finance")));

                var groups = Connect(service).GetDeliveryGroupsHostingGivenAppId(app.ToString()).ToList();

                // The groups are read through the application's key, leaving out unnamed groups
                // and DeliveryType 0, and selecting only Id and Name.
                Assert.Contains("/data/Applications(guid'" + app + "')/DesktopGroups()?$filter=(Name ne null) and (DeliveryType ne 0)&$select=Id,Name", service.Last);
                Assert.Equal(group.ToString(), groups.Single().Id);
                Assert.Equal("Finance", groups.Single().Name);
            }
        }

        [Fact]
        public void ServiceErrorsBecomeCommunicationExceptionsAndFaultTheConnector()
        {
            using (var service = new ODataRecorder())
            {
                var connector = Connect(service);
                // An HTTP 500 answer makes the call throw CommunicationException and leaves the
                // connector marked as faulted.
                service.Answer("<error/>", 500);

                Assert.Throws<CommunicationException>(() => connector.GetConnectedSessionsData(Start, End, 60));
                Assert.True(connector.IsFaulted);
            }
        }
    }
}
