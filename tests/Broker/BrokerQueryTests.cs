/*
 * Tests how the broker connector builds its Get-Broker* queries: the query name, its arguments and
 * filters, bound variables, the property lists, and the skip and count used for paging. Each
 * handler returns fixed records, sometimes shaped by the call's own paging values, and the test
 * then checks the recorded GetChbCommon call. Some inputs are expected to be rejected or to end a
 * search before any query is sent, which the tests confirm by counting the recorded calls or by
 * catching the exception.
 */
namespace Obrotro.Dmc.Tests.Broker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.Dmc.Connector.Broker;
    using Xunit;
    using Bkr = Obrotro.Dmc.Connector.Broker.Wcf;

    /// <summary>
    /// How the broker connector builds its Get-Broker* queries: names, filters, variables, sorting and paging.
    /// </summary>
    [Collection("Broker")]
    public class BrokerQueryTests
    {
        [Fact]
        public void SearchMachinesSendsAWildcardNameFilterSortedAndCappedAndRefusesWildcardTokens()
        {
            var broker = new FakeBroker(call =>
            {
                call["records"] = new object[] { new Bkr.Machine { SID = "S-1-5-21-9", MachineName = "D\\VDA1" } };
                return null;
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            var machines = connector.SearchMachines("vda", 5);

            var query = broker.Named("GetChbCommon").Single();
            Assert.Equal("GetMachine", query["name"]);
            // The search term is wrapped in wildcards on both sides, "vda" becoming "*vda*", and
            // the results are sorted by machine name ascending.
            Assert.Equal("*vda*", query.Arguments["MachineName"]);
            Assert.Equal("+MachineName", query.Arguments["sortby"]);
            // The filter keeps only machines that belong to a delivery group.
            Assert.Equal("{ DesktopGroupUid -ne $NULL }", query.Arguments["filter"]);
            Assert.Equal(new[] { "SID", "MachineName" }, (string[])query["propertyList"]);
            Assert.Equal(0, query["skip"]);
            // The search starts at skip 0, and the caller's limit of 5 is passed on as the
            // broker's maximum result count.
            Assert.Equal(5, query["maximumResultCount"]);
            Assert.Equal("S-1-5-21-9", machines.Single().Sid);

            // A term that already holds a wildcard is expected to return nothing without querying,
            // which is why the call list still holds only the first search.
            Assert.Empty(connector.SearchMachines("v*a", 5));
            Assert.Single(broker.Calls);
        }

        [Fact]
        public void GetAllDeliveryGroupsReadsEveryPageUpToTheTotalOfTheFirst()
        {
            var broker = new FakeBroker(call =>
            {
                // The total of 2500 is reported only when the call asks for it, and later pages
                // report 0. The page count must therefore be taken from the first page: 2500 in
                // pages of 1000 gives 3 pages.
                call["totalAvailableResultCount"] = (bool)call["returnTotalAvailableResultCount"] ? 2500 : 0;
                // Each record's Uid is set to the page's skip, so every page adds a different
                // group and all three are counted.
                call["records"] = new object[] { new Bkr.DesktopGroup { Uid = (int)call["skip"], Name = "DG", DesktopKind = Bkr.DesktopKind.Shared, SessionSupport = Bkr.SessionSupport.MultiSession } };
                return null;
            });

            var groups = broker.Connect(BrokerVersions.PostArthur).GetAllDeliveryGroups(new[] { DeliveryGroupProperty.DeliveryGroupName, DeliveryGroupProperty.Uuid });

            var pages = broker.Named("GetChbCommon").ToList();
            Assert.Equal(new[] { 0, 1000, 2000 }, pages.Select(p => (int)p["skip"]));
            // Only the first page asks for the total, so the later pages skip that extra work.
            Assert.Equal(new[] { true, false, false }, pages.Select(p => (bool)p["returnTotalAvailableResultCount"]));
            Assert.All(pages, p => Assert.Equal(1000, p["maximumResultCount"]));
            // DeliveryGroupName and Uuid are sent as the SDK property names "Name" and "UUID", in
            // the order they were requested.
            Assert.All(pages, p => Assert.Equal(new[] { "Name", "UUID" }, (string[])p["propertyList"]));
            Assert.Equal(3, groups.Count);
        }

        [Fact]
        public void SessionKeysOfMachinesAreQueriedWithTheSidsBoundToAVariable()
        {
            var key = Guid.NewGuid();
            var broker = new FakeBroker(call =>
            {
                call["records"] = new object[] { new Bkr.Session { SessionKey = key } };
                return null;
            });
            var sids = new[] { "S-1-5-21-1", "S-1-5-21-2" };

            var keys = broker.Connect(BrokerVersions.PostArthur).GetSessionsKeysFromMachineSids(sids);

            var query = broker.Named("GetChbCommon").Single();
            Assert.Equal("GetSession", query["name"]);
            Assert.Equal("{ DesktopSID -in $0 }", query.Arguments["filter"]);
            // The SID array is expected to be bound to $0 as the same instance, rather than
            // expanded into the filter text.
            Assert.Same(sids, ((Dictionary<string, object>)query["variables"])["$0"]);
            Assert.Equal(new[] { "SessionKey" }, (string[])query["propertyList"]);
            // Each session key Guid is returned as its string form.
            Assert.Equal(new[] { key.ToString() }, keys);
        }

        [Fact]
        public void HypervisorAlertsAreTheLastDaysNewestFirstWithoutExpiredOnes()
        {
            var broker = new FakeBroker(call =>
            {
                // The "live" alert fired 10 minutes ago with a 30-minute trigger interval, so it
                // is still current. The "expired" alert fired 40 minutes ago, so its 30-minute
                // interval ended 10 minutes ago and it is expected to be dropped.
                call["records"] = new object[]
                {
                    new Bkr.HypervisorAlert { HostingServerName = "live", Time = DateTime.UtcNow.AddMinutes(-10), TriggerInterval = TimeSpan.FromMinutes(30), Metric = Bkr.AlertMetric.Cpu, Severity = Bkr.AlertSeverity.Red },
                    new Bkr.HypervisorAlert { HostingServerName = "expired", Time = DateTime.UtcNow.AddMinutes(-40), TriggerInterval = TimeSpan.FromMinutes(30), Metric = Bkr.AlertMetric.Cpu, Severity = Bkr.AlertSeverity.Red },
                };
                return null;
            });
            var connector = broker.Connect(BrokerVersions.PostArthur);

            var alerts = connector.GetHypervisorAlertsByServerName("7", "host1");

            var query = broker.Named("GetChbCommon").Single();
            Assert.Equal("GetHypervisorAlert", query["name"]);
            // The hypervisor connection id "7" is parsed to the integer 7 before it is sent.
            Assert.Equal(7, query.Arguments["HypervisorConnectionUid"]);
            Assert.Equal("host1", query.Arguments["HostingServerName"]);
            // "-Time" sorts newest first, and the filter bounds the alerts by a time bound to
            // $param1.
            Assert.Equal("-Time", query.Arguments["SortBy"]);
            Assert.Equal("{Time -ge $param1}", query.Arguments["Filter"]);
            var since = (DateTime)((Dictionary<string, object>)query["variables"])["$param1"];
            // $param1 should fall about 24 hours before now. A one-minute margin on each side
            // allows for the time between the call and this check.
            Assert.InRange(since, DateTime.UtcNow.AddHours(-24).AddMinutes(-1), DateTime.UtcNow.AddHours(-24).AddMinutes(1));
            Assert.Equal(new[] { "live" }, alerts.Select(a => a.HostingServerName));

            // A connection id that is not a number is expected to be rejected with
            // ArgumentException instead of being sent.
            var error = Assert.Throws<ArgumentException>(() => connector.GetHypervisorAlertsByServerName("x7", "host1"));
            Assert.StartsWith("hypervisorConnectionId should be", error.Message);
        }
    }
}
