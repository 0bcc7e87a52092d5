/*
 * Checks the trend operations of the started site in two ways. Some calls go over HTTP as the
 * console makes them, through a CookieContainer that the constructor fills by logging on.
 * Operations the service refuses with 102 are called directly on an XDConsoleDao from
 * ServiceDao.Create. Exports follow the console's path: the export call returns a report id,
 * GetReportDownloadURL turns it into a page URL, and the page is fetched with the same cookies and
 * read as CSV lines, PDF bytes or an OpenXML workbook. Time ranges come from Range and end at Now,
 * in epoch milliseconds. Values and Result read JSON answers with regular expressions, so they
 * find members at any depth, in text order.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Web;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Tests.Site;
    using Obrotro.Dmc.WebService;
    using Xunit;

    /// <summary>
    /// The trends of the started site as the console calls them, logged on as the full
    /// administrator: each trend over the stand-in's history, its exports taken through the
    /// download page and opened, the configuration events and the report URL; the trends behind
    /// the licence checks from behind them; then the licence rule on the time range.
    /// </summary>
    [Collection("Site")]
    public class TrendsJobsTests
    {
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";

        private const string ServerApps = "d5e7f901-2a4c-4e6b-9d1f-4b6d8f0a2c13";

        private const string Excel = "e1a2b3c4-d5e6-4f70-8192-a3b4c5d6e701";

        /// <summary>
        /// One day in milliseconds: 24 × 3600 × 1000 = 86400000.
        /// </summary>
        private const long Day = 86400000;

        /// <summary>
        /// Now is static, so it is fixed once per run and every range in every test ends at the
        /// same instant. For example, Range(5, …) starts at Now - 432000000.
        /// </summary>
        private static readonly long Now = DateTimeHelper.ConvertToEpochMilliseconds(DateTime.UtcNow).Value;

        private readonly SiteFixture site;

        private readonly CookieContainer cookies = new CookieContainer();

        public TrendsJobsTests(SiteFixture site)
        {
            this.site = site;
            // xUnit builds a new instance for each test, so each test logs on again with an empty
            // cookie container.
            this.LogOn("dir-admin", "Adm1n!Lab", "LAB");
        }

        [Fact]
        public void SessionsTrendAndItsSessionTableShowRunningSessionsAsRunning()
        {
            // Values keeps the answer's order, so the expected array also fixes the order of the
            // groups.
            Assert.Equal(new[] { "Server Apps", "Win10 Desktops", "Win10 Personal" }, Values(this.Call("GetSiteDeliveryGroups", "{\"siteId\":\"" + SiteId + "\"}"), "Name"));
            // Five days in 240-minute steps gives up to 30 points. Passing a null deliveryGroupId
            // covers every group.
            string trend = this.Call("GetSessionsTrend", Range(5, 240, "\"deliveryGroupId\":null"));
            // At least one interval must count a concurrent session.
            Assert.Contains(Values(trend, "NumberOfConcurrentSessions"), v => v != "0");

            // Download also checks that the page answers with the application/CSV content type.
            string[] csv = this.Download(this.Call("ExportSessionsTrend", Range(5, 240, "\"reportName\":\"Sessions\",\"format\":\"csv\",\"deliveryGroupId\":null,\"sortField\":\"SessionStartTime\",\"ascending\":true,\"exportTrendsDataType\":\"Table\"")), "application/CSV");
            Assert.Equal("Session Details", csv[0]);
            // Download drops empty lines, so index 3 is the fourth non-empty line: the column
            // header after the title lines.
            Assert.Equal("Associated User,Machine Name,Delivery Group,Session Start Time,Session End Time,Session Duration (hh:mm:ss)", csv[3]);
            Assert.Contains(csv, line => line.Contains(",Running,"));
            // No line may hold "1970", so a running session's missing end time must not be written
            // as the epoch zero date.
            Assert.DoesNotContain(csv, line => line.Contains("1970"));
        }

        [Fact]
        public void MachineFailureTrendsCountTheFailuresTheirExportsList()
        {
            // From behind the licence check, as the service calls its DAO.
            LogOnSession session;
            // The export below leaves its result in session.TrendsChartCache, where
            // ServiceDao.Lines takes it out.
            XDConsoleDao dao = ServiceDao.Create(out session);
            // With 1440-minute intervals, five days give one point per day.
            var trend = dao.GetFailedRDSMachinesTrend(SiteId, RDSMachineFailureType.MaxLoad, null, Now - 5 * Day, Now, 1440);
            Assert.Contains(trend.TrendItems, i => i.NumberOfFailures != 0);

            // The maximum-load failures of the trend are the rows of its table.
            string[] csv = ServiceDao.Lines(session, dao.ExportFailedRDSMachinesTrend("rds", ExportFormat.CSV, SiteId, RDSMachineFailureType.MaxLoad, null, Now - 5 * Day, Now, 1440, HistoricalMachineFailureField.FailureTime, true, ExportTrendsCsvDataType.Table));
            // CSV text is not JSON-escaped, so the machine name carries a single backslash here.
            Assert.Contains(csv, line => line.StartsWith("LAB\\SRV-APP-01,Server Apps,", StringComparison.Ordinal) && line.Contains(",MaxLoad,"));
        }

        [Fact]
        public void ConnectionFailuresTrendIsTheWorkbookOfItsExport()
        {
            // Workbook downloads the xlsx and returns its only sheet's name with its rows of cell
            // texts.
            var sheet = this.Workbook(this.Call("ExportConnectionFailuresTrend", Range(5, 1440, "\"reportName\":\"cf\",\"format\":\"Excel\",\"machineType\":\"All\",\"failureType\":\"Any\",\"deliveryGroupId\":null,\"sortField\":\"FailureTime\",\"ascending\":true,\"exportTrendsDataType\":null")));
            Assert.Equal("Connection Failures", sheet.Key);
            // The data rows are those after the row starting with "Date", up to the first row that
            // does not have exactly two cells. Their second cells must equal the trend's
            // NumberOfFailures, in order.
            Assert.Equal(Values(this.Call("GetConnectionFailuresTrend", Range(5, 1440, "\"machineType\":\"All\",\"failureType\":\"Any\",\"deliveryGroupId\":null")), "NumberOfFailures"),
                sheet.Value.SkipWhile(r => r[0] != "Date").Skip(1).TakeWhile(r => r.Length == 2).Select(r => r[1]));
        }

        [Fact]
        public void LogonPerformanceCarriesTheBaselineOfEachStepAndExportsAsPdf()
        {
            // Two days at one point per day, compared against a baseline taken over the last 24
            // hours.
            string trend = this.Call("GetLogonPerformanceTrend", Range(2, 1440, "\"deliveryGroupId\":null,\"baselineTimeRange\":\"Last24Hours\""));
            // The pattern relies on BaselineDurationInMS being written directly before Step. At
            // least one step's baseline must be non-zero.
            Assert.Contains(Regex.Matches(trend, "\"BaselineDurationInMS\":(\\d+),\"Step\"").Cast<Match>(), m => m.Groups[1].Value != "0");

            byte[] pdf = this.DownloadBytes(this.Call("ExportLogonPerformanceTrend", Range(2, 1440, "\"reportName\":\"Logon\",\"format\":\"PDF\",\"deliveryGroupId\":null,\"baselineTimeRange\":\"Last24Hours\"")), "application/pdf");
            // A PDF file begins with the ASCII bytes "%PDF".
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
        }

        [Fact]
        public void LoadEvaluationOfOneMachineExportsOneRowPerTrendPoint()
        {
            string machines = this.Call("GetMachinesInDeliveryGroup", "{\"siteId\":\"" + SiteId + "\",\"deliveryGroupId\":\"" + ServerApps + "\"}");
            // The names come JSON-escaped, so the expected literals hold doubled backslashes.
            Assert.Equal(new[] { "LAB\\\\SRV-APP-01", "LAB\\\\SRV-APP-02" }, Values(machines, "Name"));
            // An unknown delivery group id is refused with 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetMachinesInDeliveryGroup", "{\"siteId\":\"" + SiteId + "\",\"deliveryGroupId\":\"nope\"}"));

            // The trend and its export from behind the licence check, as the service calls its DAO.
            LogOnSession session;
            XDConsoleDao dao = ServiceDao.Create(out session);
            // Takes the first Id member in the answer, which the name order above makes
            // SRV-APP-01.
            string machine = Values(machines, "Id")[0];
            // Two days in 240-minute steps gives up to 12 points. Their total loads are compared
            // with the export's rows.
            var totals = dao.GetRDSLoadEvaluationTrend(SiteId, ServerApps, machine, Now - 2 * Day, Now, 240).TrendItems.Select(i => i.LoadEvaluatorData.TotalLoad);
            string[] csv = ServiceDao.Lines(session, dao.ExportRDSLoadEvaluationTrend("Load", ExportFormat.CSV, SiteId, ServerApps, machine, Now - 2 * Day, Now, 240));
            Assert.Equal("Delivery Group: Server Apps, Machine Name: LAB\\SRV-APP-01", csv[1]);
            // Rows from index 4 on are data. Their second column, parsed with the invariant
            // culture, must equal the trend's totals one for one.
            Assert.Equal(totals, csv.Skip(4).Select(line => double.Parse(line.Split(',')[1], CultureInfo.InvariantCulture)));
        }

        [Fact]
        public void HostedApplicationUsageIsFoundByNameAndExportedPerUser()
        {
            // From behind the licence check, as the service calls its DAO.
            LogOnSession session;
            XDConsoleDao dao = ServiceDao.Create(out session);
            // The search text "Off" finds both Office applications, in name order.
            Assert.Equal(new[] { "Office\\Excel", "Office\\Word" }, dao.SearchHostedApps(SiteId, "Off").Select(a => a.Name));
            Assert.Equal(new[] { "Server Apps" }, dao.GetHostedAppDeliveryGroups(SiteId, Excel).DeliveryGroups.Select(g => g.Name));
            // A first page of at most 10 rows, sorted by application name in ascending order.
            var statistics = dao.SearchHostedAppsUsageStatistics(new HostedAppsUsageStatisticsSearchConfig { SiteId = SiteId, StartTime = Now - 2 * Day, EndTime = Now, Offset = 0, Limit = 10, SortField = HostedAppsUsageStatisticsField.AppName, Ascending = true, IntervalInMin = 240 });
            Assert.Equal(new[] { "Office\\Excel", "Office\\Word", "Tools\\Notepad" }, statistics.Items.Select(a => a.AppName));

            var users = dao.SearchUserBasedHostedAppUsageStatistics(new UserBasedHostedAppUsageStatisticsSearchConfig { SiteId = SiteId, AppId = Excel, StartTime = Now - 2 * Day, EndTime = Now, Offset = 0, Limit = 10, SortField = UserBasedHostedAppUsageStatisticsField.UserName, Ascending = true, IntervalInMin = 240 });
            // A null delivery group is written as "All" in the export's header line.
            string[] csv = ServiceDao.Lines(session, dao.ExportHostedAppUsageTrend("App", ExportFormat.CSV, SiteId, Excel, null, Now - 2 * Day, Now, 240, UserBasedHostedAppUsageStatisticsField.UserName, true, ExportTrendsCsvDataType.Table));
            Assert.Equal("Application Name: Office\\Excel, Delivery Group: All", csv[1]);
            // The first column of each data row must list the users in the same order as the
            // sorted statistics search.
            Assert.Equal(users.Items.Select(u => u.UserName), csv.Skip(4).Select(line => line.Split(',')[0]));
        }

        [Fact]
        public void VmUsageExportHoldsTheGroupsOfTheSearch()
        {
            // RequireFreshData asks for current figures rather than whatever an earlier call left
            // behind.
            string search = this.Call("SearchDesktopOSVMUsageStatistics", "{\"searchConfig\":{\"SiteId\":\"" + SiteId + "\",\"Offset\":0,\"Limit\":10,\"SortField\":\"DeliveryGroupName\",\"Ascending\":true,\"RequireFreshData\":true}}");
            Assert.Equal(new[] { "Win10 Desktops", "Win10 Personal" }, Values(search, "DeliveryGroupName"));

            var sheet = this.Workbook(this.Call("ExportDesktopOSVMUsageStatistics", "{\"reportName\":\"vm\",\"format\":\"Excel\",\"siteId\":\"" + SiteId + "\",\"deliveryGroupId\":null,\"sortField\":\"DeliveryGroupName\",\"ascending\":true,\"exportTrendsDataType\":null}"));
            // The rows after the "Delivery Group" header row must hold the searched groups in
            // their first column and the Connected counts in their second.
            Assert.Equal(Values(search, "DeliveryGroupName"), sheet.Value.SkipWhile(r => r[0] != "Delivery Group").Skip(1).Select(r => r[0]));
            Assert.Equal(Values(search, "Connected"), sheet.Value.SkipWhile(r => r[0] != "Delivery Group").Skip(1).Select(r => r[1]));
        }

        [Fact]
        public void ConfigurationEventsAreTheChangesOfTheRange()
        {
            // Range(3, null, null) sends no interval and nothing else. Three days back cover both
            // changes, newest first.
            Assert.Equal(new[] { "Set maintenance mode on 'LAB\\\\W10-PERS-02'", "Add machines to delivery group 'Server Apps'" },
                Values(this.Call("GetConfigurationEvents", Range(3, null, null)), "Description"));
            // 30 hours back (108000000 ms) is expected to cover only one of the two events.
            Assert.Single(Values(this.Call("GetConfigurationEvents", "{\"siteId\":\"" + SiteId + "\",\"startTime\":" + (Now - 30 * 3600000) + ",\"endTime\":" + Now + "}"), "Description"));
        }

        [Fact]
        public void AReportIsHandedOutOnceAndOnlyToItsSession()
        {
            // Result reads the report id from the export reply's …Result member.
            string reply = this.Call("ExportConnectionFailuresTrend", Range(5, 1440, "\"reportName\":\"cf\",\"format\":\"CSV\",\"machineType\":\"All\",\"failureType\":\"Any\",\"deliveryGroupId\":null,\"sortField\":\"FailureTime\",\"ascending\":true,\"exportTrendsDataType\":\"Chart\""));
            // JSON writes "/" as "\/", and Replace undoes that. The URL is relative, since Get
            // prefixes the base URL.
            string url = Values(this.Call("GetReportDownloadURL", "{\"reportId\":\"" + Result(reply) + "\"}"), "GetReportDownloadURLResult")[0].Replace("\\/", "/");

            // Without the session's cookies, the page redirects. With them, the report arrives
            // once. A second fetch gets 500 because the report has already been handed out.
            Assert.Equal(HttpStatusCode.Redirect, this.Status(url, new CookieContainer()));
            Assert.Equal(HttpStatusCode.OK, this.Status(url, this.cookies));
            Assert.Equal(HttpStatusCode.InternalServerError, this.Status(url, this.cookies));
            // Once handed out, the id is unknown to GetReportDownloadURL (110). A malformed id is
            // refused with 104.
            Assert.Contains("\"ErrorCode\":110", this.Call("GetReportDownloadURL", "{\"reportId\":\"" + Result(reply) + "\"}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("GetReportDownloadURL", "{\"reportId\":\"xyz\"}"));
        }

        [Fact]
        public void ARangeOfMoreThanSevenDaysNeedsTheExtendedTimeRangeFeature()
        {
            // The stand-ins' site is unlicensed: seven days and 23 hours pass, eight whole days are refused.
            string body = Range(8, 1440, "\"deliveryGroupId\":null");
            // Moving the start one hour later makes the range 7 days 23 hours, which passes. The
            // Replace depends on the exact text Range produced.
            Assert.Contains("\"TrendItems\":[{", this.Call("GetSessionsTrend", body.Replace("\"startTime\":" + (Now - 8 * Day), "\"startTime\":" + (Now - 8 * Day + 3600000))));
            Assert.Contains("\"ErrorCode\":102", this.Call("GetSessionsTrend", body));
        }

        /// <summary>The body of a trend call: site, time range back from now and the rest.</summary>
        private static string Range(int days, int? intervalInMin, string rest)
        {
            // For example, Range(2, 1440, "\"a\":1") gives
            // {"siteId":"…","startTime":Now-172800000,"endTime":Now,"intervalInMin":1440,"a":1}.
            return "{\"siteId\":\"" + SiteId + "\",\"startTime\":" + (Now - days * Day) + ",\"endTime\":" + Now +
                (intervalInMin.HasValue ? ",\"intervalInMin\":" + intervalInMin : string.Empty) + (rest == null ? string.Empty : "," + rest) + "}";
        }

        /// <summary>Every value of a JSON member in an answer, in order (strings as written, escapes kept).</summary>
        private static string[] Values(string json, string member)
        {
            // A quoted value is captured up to its closing quote, with escapes kept. An unquoted
            // value runs up to the next comma, brace or bracket. So "Name":"LAB\\SRV" yields
            // LAB\\SRV, and "NumberOfFailures":3} yields 3.
            return Regex.Matches(json, "\"" + member + "\":(?:\"((?:[^\"\\\\]|\\\\.)*)\"|([^,}\\]]*))").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToArray();
        }

        private static string Result(string json)
        {
            // Matches the first member whose name ends in Result and has a string value, such as
            // an export's …TrendResult. It gives an empty string when there is none.
            return Regex.Match(json, "Result\":\"([^\"]*)\"").Groups[1].Value;
        }

        private void LogOn(string user, string password, string domain)
        {
            string page = this.Send("LogOn.aspx", null, null);
            // Reads a hidden field's rendered value and undoes its HTML encoding, giving an empty
            // string if the field is missing.
            Func<string, string> hidden = name => HttpUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
            string form = "__VIEWSTATE=" + Uri.EscapeDataString(hidden("__VIEWSTATE")) + "&__EVENTVALIDATION=" + Uri.EscapeDataString(hidden("__EVENTVALIDATION")) +
                "&UserName=" + user + "&Password=" + Uri.EscapeDataString(password) + "&Domain=" + domain + "&Submit=Log+On&uDate=0";
            // Only the status is checked. A failed log-on re-renders the form with 200 and fails
            // here.
            Assert.StartsWith("302", this.Send("LogOn.aspx", "application/x-www-form-urlencoded", form));
        }

        /// <summary>Calls a service operation as the console does, with the cookies and the XSRF token.</summary>
        private string Call(string operation, string body)
        {
            // Status codes are three digits, so Substring(4) drops the status and its space. Error
            // answers come back as their bodies, which carry the ErrorCode.
            return this.Send("Service.svc/web/" + operation, "application/json", body).Substring(4);
        }

        private string Send(string path, string contentType, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            request.CookieContainer = this.cookies;
            request.AllowAutoRedirect = false;
            // Once the log-on has set the cookie, every request carries it as the header,
            // including page and download requests.
            Cookie token = this.cookies.GetCookies(new Uri(this.site.BaseUrl))["XSRF-TOKEN"];
            if (token != null)
            {
                request.Headers["X-XSRF-TOKEN"] = token.Value;
            }

            // A null body means GET. Any other body is posted as UTF-8.
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            // Get hands back error responses too, so a failing call still yields its status and
            // body.
            using (HttpWebResponse response = this.Get(request))
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Takes its own cookie container so a URL can be tried without the session, as with an
        /// empty one.
        /// </summary>
        private HttpStatusCode Status(string url, CookieContainer jar)
        {
            using (HttpWebResponse response = this.Get(url, jar))
            {
                return response.StatusCode;
            }
        }

        private HttpWebResponse Get(string url, CookieContainer jar)
        {
            var request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + url);
            request.CookieContainer = jar;
            request.AllowAutoRedirect = false;
            return this.Get(request);
        }

        private HttpWebResponse Get(HttpWebRequest request)
        {
            // GetResponse throws for 4xx and 5xx statuses. The filter returns the response the
            // exception carries, and anything without a response propagates.
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                return (HttpWebResponse)e.Response;
            }
        }

        /// <summary>Takes an export's id through GetReportDownloadURL and the download page.</summary>
        private byte[] DownloadBytes(string exportReply, string contentType)
        {
            // The same id-to-URL step as in the report test. The page is then fetched with this
            // test's session cookies.
            string url = Values(this.Call("GetReportDownloadURL", "{\"reportId\":\"" + Result(exportReply) + "\"}"), "GetReportDownloadURLResult")[0].Replace("\\/", "/");
            using (HttpWebResponse response = this.Get(url, this.cookies))
            using (var bytes = new MemoryStream())
            {
                // Comparing status and content type as one array reports both when either is
                // wrong.
                Assert.Equal(new object[] { HttpStatusCode.OK, contentType }, new object[] { response.StatusCode, response.ContentType });
                response.GetResponseStream().CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        private string[] Download(string exportReply, string contentType)
        {
            // Trims a leading byte-order mark, splits on CRLF or LF and drops empty lines.
            return Encoding.UTF8.GetString(this.DownloadBytes(exportReply, contentType)).TrimStart('\uFEFF').Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The downloaded workbook's only sheet: its name and its rows of cell texts.</summary>
        private KeyValuePair<string, string[][]> Workbook(string exportReply)
        {
            byte[] bytes = this.DownloadBytes(exportReply, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
            using (var document = SpreadsheetDocument.Open(new MemoryStream(bytes), false))
            {
                // Single() fails the test if the workbook has more or fewer than one sheet.
                Sheet sheet = document.WorkbookPart.Workbook.Descendants<Sheet>().Single();
                var part = (WorksheetPart)document.WorkbookPart.GetPartById(sheet.Id);
                // InnerText is what each cell stores. Comparisons against names therefore rely on
                // the export storing the text in the cell itself.
                return new KeyValuePair<string, string[][]>(sheet.Name, part.Worksheet.Descendants<Row>().Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray());
            }
        }
    }
}
