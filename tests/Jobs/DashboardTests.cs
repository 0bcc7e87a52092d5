/*
 * Drives the dashboard's service operations over HTTP as the browser console does: it logs on
 * through the form, keeps the cookies, echoes the XSRF cookie as a header and posts JSON bodies,
 * then matches fragments of the raw JSON replies with Contains and regular expressions. One test
 * instead builds the DAO directly, which skips the licence check that the unlicensed site's HTTP
 * calls run into. Times are sent as Unix milliseconds, and the series helpers pull every Date or
 * named number out of a reply in order. Each instance has its own cookie container, so a test that
 * does not call LogOn runs unauthenticated.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using Obrotro.Dmc.Tests.Site;
    using Obrotro.Dmc.WebService;
    using Xunit;

    /// <summary>
    /// The dashboard jobs through the started site, logged on as the full administrator: current
    /// failures with their details (latest intervals and a time window), the session and logon
    /// counters, the site's infrastructure and its licensing alerts, all computed from the
    /// controller stand-in's model and history.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class DashboardTests : IClassFixture<SiteFixture>
    {
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";

        private readonly SiteFixture site;

        /// <summary>
        /// Fresh for each test, because xunit builds a new instance per test; it holds the session
        /// cookies and the XSRF-TOKEN cookie that Send echoes back.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        public DashboardTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void UnlicensedSiteIsOfferedTheUpgradeAndRefusedEachLicensedFeature()
        {
            this.LogOn();

            string start = this.Call("GetInitializationData", "{}");
            Assert.Contains("\"UpgradeEnabled\":true", start);
            // Every licensed feature flag is false. The flags are matched as one ordered fragment
            // of the JSON, so reordering the serialized properties breaks this assertion.
            Assert.Contains("\"ExtendedTimeRange\":false,\"VDIMachines\":false,\"RDSMachines\":false,\"HostedAppsUsage\":false}", start);
            Assert.Contains("\"UnavailablePlugins\":[\"hdxInsightUD\",\"hdxInsight\"]", start);

            // Each feature's check refuses before any data is asked.
            Assert.Contains("\"ErrorCode\":102", this.Call("GetFailedVDIMachinesData", "{\"siteId\":\"" + SiteId + "\"}"));
            // The request is well formed, so the 102 is the licence refusal and not a validation
            // error, which would be 104.
            Assert.Contains("\"ErrorCode\":102", this.Call("GetFailedRDSMachinesDetailsByType", Details("Any", 0, 1)));
            Assert.Contains("\"ErrorCode\":102", this.Call("SearchHostedApps", "{\"siteId\":\"" + SiteId + "\",\"token\":\"Off\"}"));
        }

        [Fact]
        public void CurrentMachineFailuresAreCountedByTypeForTheLatestIntervalsOrFromTheStartTime()
        {
            // From behind the licence check, as the service calls its DAO.
            LogOnSession session;
            // Goes straight to the DAO, so the licence check that refuses GetFailedVDIMachinesData
            // over HTTP on this site is never reached; session receives the log-on session it was
            // created with.
            XDConsoleDao dao = ServiceDao.Create(out session);

            FailuresData<VDIMachineFailureType> vdi = dao.GetFailedVDIMachinesData(SiteId);
            // The single unregistered machine counts both in its own type and in Any, so both
            // values are 1.
            Assert.Equal(new[] { 1, 1 }, new[] { vdi.FailuresByType[VDIMachineFailureType.Unregistered], vdi.FailuresByType[VDIMachineFailureType.Any] });
            FailuresData<RDSMachineFailureType> rds = dao.GetFailedRDSMachinesData(SiteId);
            // No RDS machine fails now: both max load and Any are 0.
            Assert.Equal(new[] { 0, 0 }, new[] { rds.FailuresByType[RDSMachineFailureType.MaxLoad], rds.FailuresByType[RDSMachineFailureType.Any] });

            // The latest sixty intervals, or the window from the start time.
            var latest = dao.GetFailedVDIMachinesDetailsByTypeLatest(SiteId, VDIMachineFailureType.Unregistered, 1, 60);
            // The reply has one point per interval: sixty points, matching the last argument.
            Assert.Equal(60, latest.NumberOfFailuresByMinute.Count);
            Assert.Contains(latest.DeliveryGroupsFailuresData, g => g.DeliveryGroupName == "Win10 Desktops" && g.NumberOfFailures == 1);

            // Six hours back, in Unix milliseconds; with 5-minute intervals, sixty points span
            // five of those hours.
            long start = Epoch(DateTime.UtcNow.AddHours(-6));
            var window = dao.GetFailedRDSMachinesDetailsByType(SiteId, RDSMachineFailureType.Any, start, 5);
            // Both sides are divided by 1000, so the first point need only fall in the same second
            // as the start time.
            Assert.Equal(start / 1000, window.NumberOfFailuresByMinute.First().Date / 1000);
            // The history holds an RDS failure inside the window even though no RDS machine fails
            // now, as the zero counts above show.
            Assert.Contains(window.DeliveryGroupsFailuresData, g => g.DeliveryGroupName == "Server Apps" && g.NumberOfFailures == 1);
        }

        [Fact]
        public void ConnectionFailuresAreCountedByTypeWithTheirGroupsForTheLatestIntervalsOnly()
        {
            this.LogOn();

            string current = this.Call("GetConnectionFailuresData", "{\"siteId\":\"" + SiteId + "\"}");
            Assert.Contains("\"ClientConnectionFailures\":1", current);
            // One client connection failure counts both in its own type and in Any.
            Assert.Contains("\"Any\":1", current);

            // A start time of 0 asks for the latest intervals, and those carry the failing
            // delivery group.
            string latest = this.Call("GetConnectionFailuresDetailsByType", Details("ClientConnectionFailures", 0, 1));
            Assert.Contains("\"DeliveryGroupName\":\"Win10 Personal\",\"NumberOfFailures\":1", latest);

            long start = Epoch(DateTime.UtcNow.AddHours(-6));
            string window = this.Call("GetConnectionFailuresDetailsByType", Details("Any", start, 5));
            long[] dates = Dates(window);
            Assert.Equal(60, dates.Length);
            // Sixty dates spaced 5 × 60 × 1000 = 300,000 ms apart, so the window from six hours
            // back covers five hours; the group list is empty, so groups come only with the latest
            // intervals.
            Assert.Equal(5 * 60 * 1000, dates[1] - dates[0]);
            Assert.Contains("\"DeliveryGroupsFailuresData\":[]", window);
        }

        [Fact]
        public void CountersGiveSixtyIntervalsAndTheLastHourAverageLogon()
        {
            this.LogOn();

            string sessions = this.Call("GetConnectedSessionsData", "{\"siteId\":\"" + SiteId + "\",\"startTime\":0,\"intervalInMin\":60}");
            long[] hours = Dates(sessions);
            Assert.Equal(60, hours.Length);
            // A start time of 0 with 60-minute intervals gives sixty hourly points, 3,600,000 ms
            // apart, and at least one count above zero.
            Assert.Equal(60 * 60 * 1000, hours[1] - hours[0]);
            Assert.Contains(Numbers(sessions, "Number"), n => n > 0);

            long start = Epoch(DateTime.UtcNow.AddHours(-30));
            // Thirty hours back with 15-minute intervals; only the first date is checked, to the
            // second, against the start.
            Assert.Equal(start / 1000, Dates(this.Call("GetConnectedSessionsData", "{\"siteId\":\"" + SiteId + "\",\"startTime\":" + start + ",\"intervalInMin\":15}")).First() / 1000);

            // Durations and counts are two series that must line up interval by interval.
            string logons = this.Call("GetAverageLogonDurationData", "{\"siteId\":\"" + SiteId + "\",\"startTime\":0,\"intervalInMin\":60}");
            Assert.Equal(60, Dates(logons).Length);
            Assert.Contains(Numbers(logons, "NumberOfLogons"), n => n > 0);
            // LastHourAverageLogonDurationInMS appears once in the reply, unlike the per-interval
            // fields, and must be above zero.
            Assert.True(Numbers(logons, "LastHourAverageLogonDurationInMS").Single() > 0);
        }

        [Fact]
        public void SiteInfrastructureShowsTheLiveHypervisorAlertsAndNoFailedBroker()
        {
            this.LogOn();

            string data = this.Call("GetSiteInfrastructureData", "{\"siteId\":\"" + SiteId + "\"}");

            // An empty BrokerStatuses list is how the reply shows that no broker has failed.
            Assert.Contains("\"BrokerStatuses\":[]", data);
            Assert.Contains("\"Name\":\"vSphere-HQ\"", data);
            // The disk alert's trigger interval has run out: only the CPU and memory alerts stand.
            Assert.Contains("CPU usage is above", data);
            Assert.Contains("Memory usage is above", data);
            // Counting every Title key proves there are exactly the two alerts, so the expired
            // disk alert and any other titled entry are absent.
            Assert.Equal(2, Regex.Matches(data, "\"Title\":").Count);
        }

        [Fact]
        public void LicenceServerRefusalIsTheSitesAlarmAndTheBrokerReportsItsLicensing()
        {
            this.LogOn();

            string alert = this.Call("GetLicenseServerAlertData", "{\"siteId\":\"" + SiteId + "\"}");
            // The licence server's refusal comes back as an Alarm, with its error code as the
            // summary.
            Assert.Contains("\"AlertType\":\"Alarm\"", alert);
            Assert.Contains("\"AlertSummary\":\"WSL_ERR_NO_LICENSE\"", alert);
            Assert.Contains("\"LegacyBrokers\":false", alert);

            string brokers = this.Call("GetBrokerLicenseStatusesData", "{\"siteId\":\"" + SiteId + "\"}");
            Assert.Contains("\"BrokerName\":\"ddc01.lab.local\"", brokers);
            Assert.Contains("\"GraceState\":\"NotActive\"", brokers);
            // The broker agrees with the licence server: its licensing has failed, no grace period runs.
            Assert.Contains("\"LicensesStatus\":\"Alarm\"", brokers);
            Assert.Contains("\"LegacyBroker\":false", brokers);
        }

        [Fact]
        public void DashboardRefusesUnknownSitesTypesAndIntervalsAndCallsWithoutLogOn()
        {
            // Sent before LogOn, with this instance's cookie container still empty, so the service
            // answers 101 instead of data.
            Assert.Contains("\"ErrorCode\":101", this.Call("GetConnectionFailuresData", "{\"siteId\":\"" + SiteId + "\"}"));

            this.LogOn();
            // Each of these logged-on calls breaks one input rule, and each gets 104: an unknown
            // site id, an empty one, an unknown failure type, and a zero interval.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetSiteInfrastructureData", "{\"siteId\":\"no-such-site\"}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("GetBrokerLicenseStatusesData", "{\"siteId\":\"\"}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("GetConnectionFailuresDetailsByType", Details("Bogus", 0, 1)));
            Assert.Contains("\"ErrorCode\":104", this.Call("GetConnectedSessionsData", "{\"siteId\":\"" + SiteId + "\",\"startTime\":0,\"intervalInMin\":0}"));
        }

        private static string Details(string failureType, long startTime, int intervalInMin)
        {
            // Builds the body of the details operations: a start time of 0 asks for the latest
            // intervals, and any other value is a start in Unix milliseconds.
            return "{\"siteId\":\"" + SiteId + "\",\"failureType\":\"" + failureType + "\",\"startTime\":" + startTime + ",\"intervalInMin\":" + intervalInMin + "}";
        }

        private static long Epoch(DateTime utc)
        {
            // The DateTimeOffset of a UTC DateTime has a zero offset, so this gives milliseconds
            // since 1970 UTC; a DateTime of local or unspecified kind would take the local offset
            // instead.
            return new DateTimeOffset(utc).ToUnixTimeMilliseconds();
        }

        private static long[] Dates(string reply)
        {
            // Every Date field, in reply order; the series tests take differences between
            // neighbours, so they rely on that order.
            return Regex.Matches(reply, "\"Date\":(\\d+)").Cast<Match>().Select(m => long.Parse(m.Groups[1].Value)).ToArray();
        }

        private static double[] Numbers(string reply, string name)
        {
            // Only unsigned digits and dots match, so a negative or exponent-form value is
            // skipped; parsing is invariant because JSON always uses a dot.
            return Regex.Matches(reply, "\"" + name + "\":([0-9.]+)").Cast<Match>().Select(m => double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// Logs on through LogOn.aspx as the full administrator; the cookies it hands out are kept.
        /// </summary>
        private void LogOn()
        {
            // A GET first reads the page's hidden ASP.NET fields, which the postback must send
            // back.
            string page = this.Send("LogOn.aspx", null, null);
            // The values are escaped with EscapeDataString because view state can hold characters
            // such as + and / that would otherwise change meaning in a form body.
            string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                "&UserName=dir-admin&Password=" + Uri.EscapeDataString("Adm1n!Lab") + "&Domain=LAB&Submit=Log+On&uDate=0";
            // Redirects are not followed, so the 302 of a successful log-on is seen, and the
            // cookies it sets stay in the container.
            Assert.StartsWith("302 ", this.Send("LogOn.aspx", "application/x-www-form-urlencoded", form));
        }

        private static string Hidden(string page, string name)
        {
            // Takes the value attribute that directly follows the id; a failed match gives an
            // empty string, and HtmlDecode undoes the page's entity encoding.
            return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>
        /// Calls a service operation as the console does: wrapped JSON, the cookies and the XSRF token.
        /// </summary>
        private string Call(string operation, string body)
        {
            return this.Send("Service.svc/web/" + operation, "application/json", body);
        }

        /// <summary>
        /// Sends a GET (no body) or a POST and returns the status code, a space and the body.
        /// </summary>
        private string Send(string path, string contentType, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            request.AllowAutoRedirect = false;
            request.CookieContainer = this.cookies;
            // The XSRF cookie is looked up for the base URL on each send, so every request after
            // the log-on sets it carries the header.
            Cookie token = this.cookies.GetCookies(new Uri(this.site.BaseUrl))["XSRF-TOKEN"];
            if (token != null)
            {
                request.Headers["X-XSRF-TOKEN"] = token.Value;
            }

            if (body != null)
            {
                // A null body means GET; any other body, even an empty one, makes a POST.
                request.Method = "POST";
                request.ContentType = contentType;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The numeric status code and a space come before the body; callers either check
                // the prefix, as with 302, or strip it.
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
