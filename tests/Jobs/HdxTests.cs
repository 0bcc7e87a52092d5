/*
 * Calls the HDX plug-in's operations through Service.svc/web and checks summaries, channel
 * details, report downloads and refusals. The constructor logs on into the instance's cookie
 * container and makes a first summary-view initialization call before any test runs. Send performs
 * every request, adding the XSRF-TOKEN cookie as a header once log-on has issued it. Call strips
 * the status code from the reply, while Send returns it. Summary and FarmId poll because the data
 * loads in the background. Assertions match raw JSON text, so the order of fields and the escaping
 * in each reply must stay as written.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Obrotro.Dmc.Tests.Site;
    using Xunit;

    /// <summary>
    /// The HDX plug-in's operations (IHdxService), loaded by the service from the site's Plugin
    /// folder and called through Service.svc/web as the full administrator: alice's desktop session
    /// on W10-POOL-01 (reached through the broker's WmiProxy commands, 11 frames per second) and the
    /// farm sessions 2 (12 frames per second) and 3 (latency 310 ms) on XASRV01 (reached over WinRM).
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class HdxTests : IClassFixture<SiteFixture>
    {
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";
        /// <summary>
        /// These are the desktop session's id, its machine's id and its user's id, all placed into
        /// request bodies.
        /// </summary>
        private const string AliceDesktop = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e501";
        private const string PoolMachine = "S-1-5-21-1004336348-1177238915-682003330-2101";
        private const string Alice = "S-1-5-21-1004336348-1177238915-682003330-1201";

        private readonly SiteFixture site;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own container and its
        /// own log-on.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        public HdxTests(SiteFixture site)
        {
            this.site = site;
            // Logging on here means each test starts with session and XSRF cookies already in the
            // container.
            this.LogOn("dir-admin", "Adm1n!Lab");

            // As the console's summary view starts: the plug-in keeps the culture for later calls.
            Assert.StartsWith("{\"GetSummaryViewInitializationDataResult\":", this.Call("GetSummaryViewInitializationData", "{\"locale\":\"en_US\"}"));
        }

        /// <summary>
        /// The more text is spliced in before the closing brace, so it must start with a comma.
        /// </summary>
        private static string Desktop(string more = "")
        {
            return "{\"siteOrFarmId\":\"" + SiteId + "\",\"machineId\":\"" + PoolMachine + "\",\"sessionId\":\"" + AliceDesktop + "\",\"sessionType\":\"VDI\"" + more + "}";
        }

        [Fact]
        public void SummaryViewShowsEachChannelOfTheDesktopSessionWithTheGraphicsAlert()
        {
            string channels = this.Call("GetSummaryViewInitializationData", "{\"locale\":\"en_US\"}");
            // JSON escapes forward slashes as \/, so the expected icon URL is written with those
            // escapes.
            Assert.Contains("\"IconUrl\":\"\\/Director\\/Plugin\\/Icons\\/Network_Large.png\",\"Id\":\"NetworkDataProvider\",\"Name\":\"Network\"", channels);

            // The machine answers through the broker's WMI proxy, its ICA session counters included.
            string summary = this.Summary(Desktop());
            // Contains matches one stretch of text, so the alert status, id and first property
            // must appear in exactly this order.
            Assert.Contains("\"AlertStatus\":\"Warning\",\"Id\":\"GraphicsDataProvider\",\"StatusProperties\":[{\"__type\":\"NameValueData:#Obrotro.Dmc.Hdx\",\"Name\":\"Frames per second\",\"Value\":\"11\"}", summary);
            Assert.Contains("\"AlertStatus\":\"Ok\",\"Id\":\"NetworkDataProvider\",\"StatusProperties\":[{\"__type\":\"NameValueData:#Obrotro.Dmc.Hdx\",\"Name\":\"Latency (ms)\",\"Value\":\"38\"}", summary);
            Assert.DoesNotContain("Unavailable", summary);
        }

        [Fact]
        public void FarmSessionsShowTheirOwnAlerts()
        {
            string farm = this.FarmId();
            string frames = this.Summary("{\"siteOrFarmId\":\"" + farm + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"2\",\"sessionType\":\"IMA\"}");
            Assert.Contains("\"AlertStatus\":\"Warning\",\"Id\":\"GraphicsDataProvider\"", frames);
            Assert.Contains("\"Name\":\"Frames per second\",\"Value\":\"12\"", frames);

            // The closing brace is left off so that the body can be completed either as-is or with
            // a channelId.
            string session3 = "{\"siteOrFarmId\":\"" + farm + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"3\",\"sessionType\":\"IMA\"";
            Assert.Contains("\"AlertStatus\":\"Warning\",\"Id\":\"NetworkDataProvider\",\"StatusProperties\":[{\"__type\":\"NameValueData:#Obrotro.Dmc.Hdx\",\"Name\":\"Latency (ms)\",\"Value\":\"310\"}", this.Summary(session3 + "}"));
            // The details' alerts are those of the last collection, which the console's polling of the summary renews.
            string latency = this.Call("GetChannelDetails", session3 + ",\"channelId\":\"NetworkDataProvider\"}");
            // This tries up to five more times, one second apart. Each try polls the summary to
            // renew the collection and then reads the details again.
            for (int i = 0; i < 5 && !latency.Contains("310 ms"); i++)
            {
                Thread.Sleep(1000);
                this.Summary(session3 + "}");
                latency = this.Call("GetChannelDetails", session3 + ",\"channelId\":\"NetworkDataProvider\"}");
            }

            Assert.Contains("\"Message\":\"The latency of the session is 310 ms, more than 250 ms.\"", latency);
        }

        [Fact]
        public void DetailedViewListsTheChannelsAndEachChannelItsSections()
        {
            string detailed = this.Call("GetDetailedViewInitializationData", Desktop(",\"locale\":\"en_US\""));
            Assert.Contains("\"Id\":\"PrintingDataProvider\",\"Name\":\"Printing\"", detailed);
            // This waits for the summary's collection to finish before the channel details are
            // read.
            this.Summary(Desktop());

            string graphics = this.Call("GetChannelDetails", Desktop(",\"channelId\":\"GraphicsDataProvider\""));
            Assert.Contains("\"Warnings\":{\"__type\":\"ChannelNotificationsData:#Obrotro.Dmc.Hdx\",\"Messages\":[{\"__type\":\"MessageData:#Obrotro.Dmc.Hdx\",\"Message\":\"The session shows 11 frames per second, fewer than 15.\"}]}", graphics);
            Assert.Contains("\"Name\":\"Average latency (ms)\",\"Value\":\"38\"", this.Call("GetChannelDetails", Desktop(",\"channelId\":\"NetworkDataProvider\"")));
            Assert.Contains("\"MappedPrinters\":[\"Brother HL-L2350\"]", this.Call("GetChannelDetails", Desktop(",\"channelId\":\"PrintingDataProvider\"")));
            Assert.Contains("\"Name\":\"ICA Service\",\"Value\":\"6.5.0.0\"", this.Call("GetChannelDetails", Desktop(",\"channelId\":\"VDADataProvider\"")));
        }

        [Fact]
        public void SystemReportIsDownloadedOnceThroughTheReportPage()
        {
            this.Summary(Desktop());
            // The regex takes the URL from the JSON reply, and Replace undoes the \/ escaping of
            // forward slashes.
            string url = Regex.Match(this.Call("GetSystemReportUrl", Desktop()), "\"GetSystemReportUrlResult\":\"([^\"]*)\"").Groups[1].Value.Replace("\\/", "/");
            Assert.StartsWith("plugin/ReportDownload.aspx?id=", url);

            string report = this.Send(url, null);
            Assert.StartsWith("200 <?xml", report);
            Assert.Contains("<HdxSystemReport Machine=\"w10-pool-01.lab.local\" SessionKey=\"" + AliceDesktop + "\"", report);
            // A second fetch of the same URL gives 404, so each report can be downloaded only
            // once.
            Assert.StartsWith("404 ", this.Send(url, null));
        }

        [Fact]
        public void HdxOperationsRefuseWhatTheirCodeChecks()
        {
            // An unknown session id is expected to give ErrorCode 110.
            Assert.Contains("\"ErrorCode\":110", this.Call("GetSummaryData", Desktop().Replace(AliceDesktop, "00000000-0000-0000-0000-000000000009")));
            // Replace changes the sessionType value, which is the only "VDI" in the body, to a
            // type the plug-in is expected to refuse with ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetSummaryData", Desktop().Replace("VDI", "XD")));
            // An empty site id is expected to give ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetChannelDetails", Desktop(",\"channelId\":\"NetworkDataProvider\"").Replace(SiteId, string.Empty)));
            Assert.StartsWith("404 ", this.Send("plugin/ReportDownload.aspx?id=" + Guid.NewGuid(), null));

            // A session cookie no log-on handed out.
            this.cookies.SetCookies(new Uri(this.site.BaseUrl), "DESKTOPDIRECTORSESSION=none");
            // This replaces the session cookie with a value no log-on issued, which is expected to
            // give ErrorCode 101.
            Assert.Contains("\"ErrorCode\":101", this.Call("GetSummaryViewInitializationData", "{\"locale\":\"en_US\"}"));
        }

        /// <summary>The summary once its first collection is over (the channels load in the background).</summary>
        private string Summary(string body)
        {
            string summary = this.Call("GetSummaryData", body);
            // This polls up to ten more times, one second apart, while the reply still reports an
            // update in progress.
            for (int i = 0; i < 10 && summary.Contains("\"UpdateInProgress\":true"); i++)
            {
                Thread.Sleep(1000);
                summary = this.Call("GetSummaryData", body);
            }

            Assert.Contains("\"UpdateInProgress\":false", summary);
            return summary;
        }

        /// <summary>The id the log-on gave the farm, read off alice's farm sessions among her resources.</summary>
        private string FarmId()
        {
            // Match.Empty is not successful, so the loop runs at least once. It waits before each
            // call, for up to 20 tries of 500 ms. If nothing matches, the method returns an empty
            // string.
            Match farm = Match.Empty;
            for (int i = 0; i < 20 && !farm.Success; i++)
            {
                Thread.Sleep(500);
                farm = Regex.Match(this.Call("GetUserVirtualResources", "{\"userId\":\"" + Alice + "\"}"), "\"FarmId\":\"([^\"]+)\"");
            }

            return farm.Groups[1].Value;
        }

        private void LogOn(string user, string password)
        {
            string page = this.Send("LogOn.aspx", null);
            string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                "&UserName=" + user + "&Password=" + Uri.EscapeDataString(password) + "&Domain=LAB&Submit=Log+On&uDate=0";
            // A 302 reply means the log-on was accepted.
            Assert.StartsWith("302 ", this.Send("LogOn.aspx", form));
        }

        private static string Hidden(string page, string name)
        {
            // The value attribute of the hidden input is HTML-decoded. If the input is missing,
            // the result is an empty string.
            return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>Calls a service operation with the log-on's cookies and XSRF token; returns the body.</summary>
        private string Call(string operation, string body)
        {
            string reply = this.Send("Service.svc/web/" + operation, body, "application/json");
            // Everything after the first space is the body, so the status code is dropped.
            return reply.Substring(reply.IndexOf(' ') + 1);
        }

        /// <summary>Sends a GET (no body) or a POST; returns the status code, a space and the body.</summary>
        private string Send(string path, string body, string contentType = "application/x-www-form-urlencoded")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            request.AllowAutoRedirect = false;
            request.CookieContainer = this.cookies;
            // The XSRF cookie does not exist before log-on, so the log-on requests go without the
            // header.
            Cookie xsrf = this.cookies.GetCookies(new Uri(this.site.BaseUrl))["XSRF-TOKEN"];
            if (xsrf != null)
            {
                request.Headers["X-XSRF-TOKEN"] = xsrf.Value;
            }

            // A null body sends a GET. Any other body is posted with the given content type.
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

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // For an error status, the exception's response is used, so its code and body are
                // returned. A failure with no response still throws.
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
