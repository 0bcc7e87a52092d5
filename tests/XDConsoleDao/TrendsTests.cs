/*
 * Tests the DAO's trend queries and exports over an ODataRecorder that answers the monitoring
 * service's methods from queued feeds, in request order, and records every request. Connect builds
 * a one-site session with the invariant culture and hands the session back, so tests can inspect
 * its chart cache. Trend builds hourly feeds from the start time, and Start and End are
 * Unix-millisecond times two hours apart. The tests check the request text, how series are joined
 * and zero-filled, and how mismatched series or invalid ranges are refused. They also check how an
 * export moves from the DAO into the cache and out again through one download.
 */
namespace Obrotro.Dmc.Tests.XDConsoleDao
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Security.Principal;
    using System.Text;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector.MonitoringService;
    using Obrotro.Dmc.Tests.Monitoring;
    using Obrotro.Dmc.WebService;
    using Xunit;
    using Dao = Obrotro.Dmc.WebService.XDConsoleDao;

    /// <summary>
    /// The trends part of the delivery-controller DAO over the monitoring service's double: the
    /// trend records turned into the console's trend data, the DAO's own time-range check, and an
    /// export's way from the DAO through the session's chart cache to the download page.
    /// </summary>
    public class TrendsTests
    {
        private const string SiteId = "site-t";

        /// <summary>
        /// Midnight UTC in Unix milliseconds; End is 7,200,000 ms later, so an hourly trend over
        /// the range has two points.
        /// </summary>
        private static readonly long Start = Epoch(new DateTime(2026, 3, 5, 0, 0, 0, DateTimeKind.Utc));

        private static readonly long End = Epoch(new DateTime(2026, 3, 5, 2, 0, 0, DateTimeKind.Utc));

        private static long Epoch(DateTime date)
        {
            // DateTime subtraction ignores Kind, so only a UTC date gives a correct epoch offset
            // here.
            return (long)(date - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        private static Dao Connect(ODataRecorder monitoring, out LogOnSession session)
        {
            var site = new SiteInfo { Id = SiteId, Name = "Site" };
            // The monitoring address is written through reflection into SiteInfo's non-public map
            // of connector addresses, in the same way as in the dashboard tests.
            var addresses = (Dictionary<Type, ICollection<ConnectorAddress>>)typeof(SiteInfo).GetField("connectorAddressesByType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(site);
            addresses[typeof(IMonitoringServiceConnector)] = new Collection<ConnectorAddress> { new ConnectorAddress(new Uri(monitoring.BaseAddress)) { Version = new Version("7.6") } };
            // The culture is set to the invariant culture so that culture-dependent output has one
            // form on every machine.
            session = new LogOnSession { SitesById = new Dictionary<string, SiteInfo> { { SiteId, site } }, Win32Identity = WindowsIdentity.GetCurrent(), Culture = CultureInfo.InvariantCulture };
            return new Dao(session);
        }

        /// <summary>A trend feed of one point per hour from the trend's start.</summary>
        private static string Trend(params string[] values)
        {
            // Value i becomes the point at hour i after the start, written as "T0" plus the hour,
            // so at most ten values make valid times. A value of "null" gives a point with no
            // value, and putting the value in the id keeps entries distinct.
            return ODataRecorder.Feed(string.Concat(values.Select((value, hour) => ODataRecorder.Entry(
                "TrendItem", "t" + hour + value, string.Empty, "Date|Edm.DateTime|2026-03-05T0" + hour + ":00:00", "Value|Edm.Double|" + value))));
        }

        [Fact]
        public void SessionsTrendJoinsTheThreeSeriesPointByPointAndRefusesSeriesOfDifferentLengths()
        {
            using (var service = new ODataRecorder())
            {
                LogOnSession session;
                var dao = Connect(service, out session);
                // The three answers are taken in request order; the asserts show they fill the
                // connected, disconnected and concurrent counts in that order.
                service.Answer(Trend("4", "5"));
                service.Answer(Trend("1", "null"));
                service.Answer(Trend("6", "7"));

                var trend = dao.GetSessionsTrend(SiteId, "dg-1", Start, End, 60);

                var requests = service.Requests.ToArray();
                Assert.All(requests, r => Assert.Contains("/methods/GetSessionCountTrend()?startDate=datetime'2026-03-05T00:00:00'&endDate=datetime'2026-03-05T02:00:00'&intervalLength=60&desktopGroupsFilter='dg-1'", r));
                // The 22 characters of "connectionStateFilter=" are skipped to read the filter
                // value, the one thing the three requests differ in: '1', '2' and an empty value,
                // in that order.
                Assert.Equal(new[] { "'1'", "'2'", "''" }, requests.Select(r => r.Substring(r.IndexOf("connectionStateFilter=", StringComparison.Ordinal) + 22)));
                Assert.Equal(new object[] { SiteId, "dg-1" }, new object[] { trend.SiteId, trend.DeliveryGroupId });
                Assert.Equal(new[] { Start, Start + 3600000 }, trend.TrendItems.Select(i => i.Date));
                Assert.Equal(new[] { 4, 5 }, trend.TrendItems.Select(i => i.NumberOfConnectedSessions));
                // The null point of the disconnected series comes back as 0.
                Assert.Equal(new[] { 1, 0 }, trend.TrendItems.Select(i => i.NumberOfDisconnectedSessions));
                Assert.Equal(new[] { 6, 7 }, trend.TrendItems.Select(i => i.NumberOfConcurrentSessions));

                service.Answer(Trend("4", "5"));
                service.Answer(Trend("1"));
                service.Answer(Trend("6", "7"));
                // The second series has one point against two for the others, so the
                // point-by-point join throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => dao.GetSessionsTrend(SiteId, null, Start, End, 60));
            }
        }

        [Fact]
        public void LogonPerformanceTakesStepsCountsAndTheBaselineOfTheRangeBeforeTheTrend()
        {
            using (var service = new ODataRecorder())
            {
                LogOnSession session;
                var dao = Connect(service, out session);
                // A breakdown entry for one logon step kind with its duration in milliseconds.
                Func<int, string, string> step = (kind, ms) => ODataRecorder.Entry("LogOnStepItem", "s" + kind + ms, string.Empty, "LogOnStep|Edm.Int32|" + kind, "Duration|Edm.Double|" + ms);
                // Durations come first, with their breakdowns expanded, then the counts, then the
                // grouped baseline averages. The second duration is null and its breakdown is
                // empty.
                service.Answer(ODataRecorder.Feed(
                    ODataRecorder.Entry("LogOnDurationTrendItem", "d0", ODataRecorder.Inline("Breakdown", step(0, "9000") + step(1, "1500")), "Date|Edm.DateTime|2026-03-05T00:00:00", "Duration|Edm.Double|9000")
                    + ODataRecorder.Entry("LogOnDurationTrendItem", "d1", ODataRecorder.Inline("Breakdown", string.Empty), "Date|Edm.DateTime|2026-03-05T01:00:00", "Duration|Edm.Double|null")));
                service.Answer(Trend("3", "0"));
                // The only baseline row holds 8000 with a step-1 breakdown of 1000; the asserts
                // show it applied to every trend item and to the matching step.
                service.Answer(ODataRecorder.Feed(ODataRecorder.Entry("GroupedLogOnDurationTrendItem", "g0", ODataRecorder.Inline("Breakdown", step(1, "1000")), "GroupByDate|Edm.Int32|0", "Value|Edm.Double|8000")));

                var trend = dao.GetLogonPerformanceTrend(SiteId, "dg-1", Start, End, 60, LogonPerformanceBaselineTimeRange.Last7Days);

                Assert.Contains("/methods/GetLogOnDurationDetailsTrend()?", service.Requests.ElementAt(0));
                Assert.Contains("$expand=Breakdown", service.Requests.ElementAt(0));
                Assert.Contains("/methods/GetLogOnCountTrendFiltered()?", service.Requests.ElementAt(1));
                Assert.Contains("/methods/GetLogOnDurationAverageTrend()?", service.Last);
                // Last7Days asks for the seven days that end at the trend's start, with
                // groupByInterval=5 and the same group filter.
                Assert.Contains("startDate=datetime'2026-02-26T00:00:00'&endDate=datetime'2026-03-05T00:00:00'&groupByInterval=5&desktopGroupsFilter='dg-1'", service.Last);
                Assert.Contains("$expand=Breakdown", service.Last);
                // The null duration of the second hour is read as 0.
                Assert.Equal(new[] { 9000, 0 }, trend.TrendItems.Select(i => i.AverageDurationInMS));
                Assert.Equal(new[] { 3, 0 }, trend.TrendItems.Select(i => i.NumberOfLogons));
                Assert.Equal(new[] { 8000, 8000 }, trend.TrendItems.Select(i => i.BaselineDurationInMS));
                var brokering = trend.TrendItems[0].DurationBreakdownItems.Single();
                // The asserts expect step kind 1 as Brokering with average 1500 and baseline 1000,
                // and expect the step-0 entry of the first hour to be left out of the breakdown.
                Assert.Equal(new object[] { LogonStep.Brokering, 1500, 1000 }, new object[] { brokering.Step, brokering.AverageDurationInMS, brokering.BaselineDurationInMS });
                Assert.Empty(trend.TrendItems[1].DurationBreakdownItems);

                // Durations and counts that do not pair up are refused.
                service.Answer(ODataRecorder.Feed(string.Empty));
                service.Answer(Trend("3"));
                Assert.Throws<InvalidOperationException>(() => dao.GetLogonPerformanceTrend(SiteId, null, Start, End, 60, null));
            }
        }

        [Fact]
        public void ARangeThatEndsBeforeItStartsOrHasNoIntervalIsRefusedBeforeAnyServiceIsAsked()
        {
            using (var service = new ODataRecorder())
            {
                LogOnSession session;
                var dao = Connect(service, out session);

                Assert.Throws<ArgumentException>(() => dao.GetSessionsTrend(SiteId, null, End, Start, 60));
                Assert.Throws<ArgumentException>(() => dao.GetHostedAppsUsageTrend(SiteId, null, Start, End, 0));
                // A range whose start equals its end is refused in the same way as one that ends
                // before it starts.
                Assert.Throws<ArgumentException>(() => dao.ExportRDSLoadEvaluationTrend("load", ExportFormat.CSV, SiteId, null, null, Start, Start, 60));
                // The configuration logging service is not even configured for this site.
                Assert.Throws<ArgumentException>(() => dao.GetConfigurationEvents(SiteId, End, Start));

                // No request reached the recorder and nothing entered the chart cache, so each
                // check ran before any service call or export.
                Assert.Empty(service.Requests);
                Assert.Equal(0, session.TrendsChartCache.Count);
            }
        }

        [Fact]
        public void AnExportWaitsInTheChartCacheUnderItsIdUntilTheDownloadPageTakesItOnce()
        {
            using (var service = new ODataRecorder())
            {
                LogOnSession session;
                var dao = Connect(service, out session);
                service.Answer(Trend("4", "5"));
                service.Answer(Trend("1", "2"));
                service.Answer(Trend("6", "7"));

                // The three sessions series are requested and paired as in GetSessionsTrend, and
                // the export is stored in the session's chart cache under the id returned here.
                string reportId = dao.ExportSessionsTrend("sessions", ExportFormat.CSV, SiteId, null, Start, End, 60, HistoricalSessionField.SessionStartTime, true, ExportTrendsCsvDataType.Chart);
                string url = dao.GetReportDownloadUrl(Guid.Parse(reportId));

                // The download URL is relative and carries only the export id in its query string.
                Assert.Equal("exportfile/exportfile.aspx?id=" + reportId, url);

                // The download page reads the id from the query string and removes the export.
                var export = session.TrendsChartCache.Remove(new Guid(url.Substring(url.IndexOf("?id=", StringComparison.Ordinal) + 4)));
                Assert.Equal(new object[] { ExportFormat.CSV, "sessions" }, new object[] { export.Format, export.ReportName });
                // The bytes are UTF-8; a leading byte-order mark is trimmed before the text is
                // split on either line ending, with blank lines dropped.
                string[] lines = Encoding.UTF8.GetString(export.ChartStream.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(4, lines.Length);
                // Of the four non-empty lines, the last two are the hourly rows, each ending in
                // its connected, disconnected and concurrent counts: 4,1,6 and then 5,2,7.
                Assert.EndsWith(",4,1,6", lines[2]);
                Assert.EndsWith(",5,2,7", lines[3]);

                // Taken once, the export is gone, as is any id never handed out.
                Assert.Throws<NotFoundException>(() => dao.GetReportDownloadUrl(Guid.Parse(reportId)));
                Assert.Throws<NotFoundException>(() => dao.GetReportDownloadUrl(Guid.NewGuid()));
            }
        }
    }
}
