/*
 * Drives the machine and endpoint operations of the started site over HTTP as a logged-on
 * administrator, and checks their JSON answers against the model the site fixture serves. Each
 * test logs on through its own ConsoleClient. Its Send keeps the session cookies and sends the
 * XSRF-TOKEN cookie back as a header on every later request. Call posts a JSON body to
 * Service.svc/web/ plus the operation name and returns the status and body as one string. Json
 * builds the request bodies, and Values pulls string fields out of the answer text by pattern.
 * Every test shares the one SiteFixture, so tests undo changes to the model where the test can.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Obrotro.Dmc.Tests.Site;
    using Xunit;

    /// <summary>
    /// Machines and endpoints of the delivery site, through the started program: searches, a
    /// machine's details, the machine actions (each read back), the endpoint sessions and the icon
    /// page the IconUrls lead to. The site model is stubs/ControllerSite.xml; actions are undone
    /// where they can be, for the other tests of the collection.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class MachinesTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// Site id that every request names; the same value as ServiceDao.SiteId.
        /// </summary>
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";
        /// <summary>
        /// Prefix of the machine SIDs: tests append two digits, so MachineSid + "04" gives the SID
        /// ending in -2104.
        /// </summary>
        private const string MachineSid = "S-1-5-21-1004336348-1177238915-682003330-21";
        /// <summary>
        /// Prefix of the user SIDs, completed the same way: UserSid + "04" ends in -1204.
        /// </summary>
        private const string UserSid = "S-1-5-21-1004336348-1177238915-682003330-12";
        /// <summary>
        /// One character short of a full GUID, so appending a digit completes it: SessionKey + "1"
        /// ends in ...e501, the same id as AliceDesktop in SessionJobsTests.
        /// </summary>
        private const string SessionKey = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e50";

        /// <summary>
        /// Shared by every test of the class; only its BaseUrl is read.
        /// </summary>
        private readonly SiteFixture site;

        public MachinesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void SearchMachinesFindsMachinesOfTheSitesByNameSorted()
        {
            // A new client and log-on in each test, so no test depends on the cookies of another.
            ConsoleClient console = this.LogOn();

            // A null tenantId with token w10 searches across the sites; the answer comes back as
            // raw JSON text behind its status.
            string found = console.Call("SearchMachines", "{\"tenantId\":null,\"token\":\"w10\"}");
            // Values returns names still JSON-escaped, with the domain backslash doubled, and the
            // Substring skips past both backslashes. For the raw text LAB\\W10-PERS-01, IndexOf
            // gives 3 and Substring(5) leaves W10-PERS-01. Comparing the whole array also checks
            // the sort order.
            Assert.Equal(new[] { "W10-PERS-01", "W10-PERS-02", "W10-POOL-01", "W10-POOL-02", "W10-POOL-03" }, Values(found, "Name").Select(n => n.Substring(n.IndexOf('\\') + 2)));
            Assert.Contains("\"SiteName\":\"LabSite\"", found);
            // A token that matches nothing gives status 200 and an empty array, not an error code.
            Assert.Equal("200 {\"SearchMachinesResult\":[]}", console.Call("SearchMachines", "{\"tenantId\":null,\"token\":\"nomatch\"}"));
        }

        [Fact]
        public void SearchSiteMachinesKeepsToTheMachineType()
        {
            ConsoleClient console = this.LogOn();

            // The same token w10 yields five machines for VDI and none for RDS, so the filter
            // works on machine type and not only on name.
            Assert.Equal(5, Values(console.Call("SearchSiteMachines", Json("siteId", SiteId, "machineType", "VDI", "token", "w10")), "Name").Length);
            // Names are compared in escaped form: the C# literal LAB\\\\SRV-APP-01 is the JSON
            // text LAB\\SRV-APP-01.
            Assert.Equal(new[] { "LAB\\\\SRV-APP-01", "LAB\\\\SRV-APP-02" }, Values(console.Call("SearchSiteMachines", Json("siteId", SiteId, "machineType", "RDS", "token", "srv")), "Name"));
            Assert.Empty(Values(console.Call("SearchSiteMachines", Json("siteId", SiteId, "machineType", "RDS", "token", "w10")), "Name"));
        }

        [Fact]
        public void SearchEndpointsGivesEachClientNameOnce()
        {
            ConsoleClient console = this.LogOn();

            // Alice has two sessions from ALICE-LAPTOP: the broker groups them into one name.
            Assert.Equal(new[] { "ALICE-LAPTOP" }, Values(console.Call("SearchEndpoints", "{\"tenantId\":null,\"token\":\"alice\"}"), "Name"));
            // All five expected names contain a hyphen, so token - matches each of them. The
            // whole-array comparison checks both the order and that no name repeats.
            Assert.Equal(new[] { "ALICE-LAPTOP", "BOB-PC", "CAROL-PC", "DAVE-THIN", "ERIN-MAC" }, Values(console.Call("SearchEndpoints", "{\"tenantId\":null,\"token\":\"-\"}"), "Name"));
        }

        [Fact]
        public void MachineDetailsComeFromBrokerDirectoryAndMonitoring()
        {
            ConsoleClient console = this.LogOn();

            // A single answer carries the catalog, the directory OU and the user-management
            // authorization flag together.
            string complete = console.Call("GetMachineCompleteData", Json("siteId", SiteId, "machineId", MachineSid + "04"));
            Assert.Contains("\"CatalogName\":\"Win10 Dedicated\"", complete);
            // Only the start of the distinguished name is checked, up to its first comma.
            Assert.Contains("\"OrganizationalUnit\":\"CN=W10-PERS-01,", complete);
            Assert.Contains("\"UserManagementActionsAuthorized\":true", complete);
            Assert.Contains("\"TotalLoad\":42", console.Call("GetRDSMachineCompleteData", Json("siteId", SiteId, "machineId", MachineSid + "06")));
            Assert.Contains("\"RegistrationState\":\"Registered\"", console.Call("GetMachineDynamicData", Json("siteId", SiteId, "machineId", MachineSid + "01")));
            Assert.Contains("\"WindowsConnectionSetting\":\"LogonEnabled\"", console.Call("GetRDSMachineDynamicData", Json("siteId", SiteId, "machineId", MachineSid + "07")));
            Assert.Contains("\"SessionType\":\"RDS\"", console.Call("GetMachineDetailsPrimaryData", Json("machineId", MachineSid + "06", "siteId", SiteId)));
            Assert.Contains("\"TotalSessions\":3", console.Call("GetMachineSessionsCountData", Json("machineId", MachineSid + "06", "siteId", SiteId)));
            Assert.Contains("\"Name\":\"vSphere-HQ\"", console.Call("GetMachineInfrastructureData", Json("machineId", MachineSid + "01", "siteId", SiteId)));
            // Values keeps the order of the answer, so a change in hotfix order fails this test.
            Assert.Equal(new[] { "VDA 7.18 Hotfix 1", "VDA 7.18 Hotfix 2" }, Values(console.Call("GetMachineHotfixesData", Json("machineId", MachineSid + "06", "siteId", SiteId)), "HotfixName"));
        }

        [Fact]
        public void HardwareAndUtilizationAreReadFromTheMachine()
        {
            ConsoleClient console = this.LogOn();

            string hardware = console.Call("GetMachineHardwareData", Json("siteId", SiteId, "machineId", MachineSid + "06"));
            // One substring spans three fields, so it also fixes their order and that all three
            // are serialized as strings.
            Assert.Contains("\"Cpu\":\"8\",\"HDDrive\":\"128 GB\",\"Memory\":\"32768 MB\"", hardware);
            Assert.Contains("\"AverageDiskSecondsPerTransfer\":38.4,\"DiskQueueLength\":2", console.Call("GetMachineHardwareDynamicData", Json("siteId", SiteId, "machineId", MachineSid + "06")));
            // The trailing comma keeps 23 from matching a longer number such as 230.
            Assert.Contains("\"CpuUsage\":23,", console.Call("GetMachineUtilizationData", Json("machineId", MachineSid + "01", "siteId", SiteId)));
        }

        [Fact]
        public void PowerActionsChangeThePowerStateOfTheMachine()
        {
            ConsoleClient console = this.LogOn();

            // The same steps run for a desktop machine (02) and a server OS machine (07); the
            // operation name and the read differ by kind.
            foreach (string kind in new[] { "VDI", "RDS" })
            {
                string machine = MachineSid + (kind == "VDI" ? "02" : "07");
                string read = kind == "VDI" ? "GetMachineDynamicData" : "GetRDSMachineDynamicData";
                // The operation name is built from the kind, as
                // PerformPowerControlOperationOnVDIMachines or
                // PerformPowerControlOperationOnRDSMachines. Success answers 200 with an empty
                // object.
                Assert.Equal("200 {}", console.Call("PerformPowerControlOperationOn" + kind + "Machines", "{\"operation\":\"Suspend\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + machine + "\"]}"));
                // Reading the state back shows that the model changed, not only that the call
                // returned 200.
                Assert.Contains("\"PowerState\":\"Suspended\"", console.Call(read, Json("siteId", SiteId, "machineId", machine)));
                // Resume brings the machine back to On, so the shared model is left as it was
                // found.
                Assert.Equal("200 {}", console.Call("PerformPowerControlOperationOn" + kind + "Machines", "{\"operation\":\"Resume\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + machine + "\"]}"));
                Assert.Contains("\"PowerState\":\"On\"", console.Call(read, Json("siteId", SiteId, "machineId", machine)));
            }
        }

        [Fact]
        public void MaintenanceModeIsSetAndCleared()
        {
            ConsoleClient console = this.LogOn();

            foreach (string kind in new[] { "VDI", "RDS" })
            {
                string machine = MachineSid + (kind == "VDI" ? "02" : "06");
                string read = kind == "VDI" ? "GetMachineDynamicData" : "GetRDSMachineDynamicData";
                // True runs first and false second, so each machine ends out of maintenance mode
                // for the tests that follow.
                foreach (bool on in new[] { true, false })
                {
                    Assert.Equal("200 {}", console.Call("SetMaintenanceModeOn" + kind + "Machines", "{\"inMaintenanceMode\":" + (on ? "true" : "false") + ",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + machine + "\"]}"));
                    // The expected flag is written as JSON true or false, to match the bool of the
                    // loop.
                    Assert.Contains("\"InMaintenanceMode\":" + (on ? "true" : "false"), console.Call(read, Json("siteId", SiteId, "machineId", machine)));
                }
            }
        }

        [Fact]
        public void UsersAreAssignedToAndUnassignedFromADesktop()
        {
            ConsoleClient console = this.LogOn();
            // Body for the reads, reused after each change.
            string machine = Json("siteId", SiteId, "machineId", MachineSid + "05");

            // Machine 05 starts with one assigned user, and the list is compared whole, so both
            // count and order matter.
            Assert.Equal(new[] { "LAB\\\\carol" }, Values(console.Call("GetUsersAssignedToDesktop", machine), "Name"));
            // UserSid + "04" is assigned and then unassigned, so the model ends as it began.
            Assert.Equal("200 {}", console.Call("AssignUserToDesktop", Json("siteId", SiteId, "machineId", MachineSid + "05", "userId", UserSid + "04")));
            Assert.Equal(new[] { "LAB\\\\carol", "LAB\\\\dave" }, Values(console.Call("GetUsersAssignedToDesktop", machine), "Name"));
            Assert.Equal("200 {}", console.Call("UnassignUserFromDesktop", Json("siteId", SiteId, "machineId", MachineSid + "05", "userId", UserSid + "04")));
            Assert.Equal(new[] { "LAB\\\\carol" }, Values(console.Call("GetUsersAssignedToDesktop", machine), "Name"));

            // A user not assigned cannot be unassigned: the broker's error comes back.
            Assert.Contains("\"ErrorCode\":111", console.Call("UnassignUserFromDesktop", Json("siteId", SiteId, "machineId", MachineSid + "05", "userId", UserSid + "04")));
        }

        [Fact]
        public void ResetVDiskEmptiesTheApplicationAreaOfThePersonalVDisk()
        {
            ConsoleClient console = this.LogOn();
            // Body for the personalization read of the session ending 2 on machine 04.
            string personalization = Json("userId", UserSid + "02", "siteId", SiteId, "machineId", MachineSid + "04", "sessionId", SessionKey + "2");

            // This reset is not undone. The read after it checks that the applications area is
            // zero, and the trailing comma keeps 0 from matching 0.5.
            Assert.Equal("200 {}", console.Call("ResetVDisk", Json("siteId", SiteId, "machineId", MachineSid + "04")));
            Assert.Contains("\"UsedAppsSizeInGB\":0,", console.Call("GetDesktopPersonalizationData", personalization));

            // A pooled desktop has no personal vDisk: the machine refuses the reset.
            Assert.Contains("\"ErrorCode\":106", console.Call("ResetVDisk", Json("siteId", SiteId, "machineId", MachineSid + "01")));
        }

        [Fact]
        public void MessagesAreSentToTheSessionsOfTheMachines()
        {
            ConsoleClient console = this.LogOn();

            // A VDI machine and an RDS machine each answer 200 with an empty object.
            Assert.Equal("200 {}", console.Call("SendMessageToVDIMachines", "{\"subject\":\"Notice\",\"message\":\"Restart at noon\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + MachineSid + "01\"]}"));
            Assert.Equal("200 {}", console.Call("SendMessageToRDSMachines", "{\"subject\":\"Notice\",\"message\":\"Restart at noon\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + MachineSid + "06\"]}"));
            // An empty machineIds array is refused, with error code 104 in the body.
            Assert.Contains("\"ErrorCode\":104", console.Call("SendMessageToVDIMachines", "{\"subject\":\"Notice\",\"message\":\"x\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[]}"));
        }

        [Fact]
        public void EndpointSessionsAreGatheredAndCanBeAborted()
        {
            ConsoleClient console = this.LogOn();

            // The first answer may hold only part of the sessions while LoadInProgress is true.
            string sessions = console.Call("GetEndpointSessions", "{\"endpointId\":\"ALICE-LAPTOP\"}");
            string gathered = string.Empty;
            // Polls up to 50 times with 200 ms between calls, about 10 seconds at most, until an
            // answer reports LoadInProgress false. If that never comes, the loop simply ends and
            // the asserts run on what was gathered.
            for (int i = 0; i < 50 && !sessions.Contains("\"LoadInProgress\":false"); i++)
            {
                // Every answer is kept, so an id counts as found if any partial answer carried it.
                gathered += sessions;
                Thread.Sleep(200);
                sessions = console.Call("GetEndpointSessions", "{\"endpointId\":\"ALICE-LAPTOP\"}");
            }

            // The answer that stopped the loop is not appended inside the loop, so it is added
            // here.
            gathered += sessions;
            Assert.Contains("\"SessionId\":\"" + SessionKey + "1\"", gathered);
            Assert.Contains("\"SessionId\":\"" + SessionKey + "3\"", gathered);
            // JSON escapes each slash as \/, so the expected IconUrl is written with that escape.
            Assert.Contains("\"IconUrl\":\"\\/Director\\/IconService.aspx?iconId=2&siteId=" + SiteId + "\"", gathered);

            // The load for this endpoint is still running when it is asked, which gives the abort
            // something to stop.
            Assert.Contains("\"LoadInProgress\":true", console.Call("GetEndpointSessions", "{\"endpointId\":\"DAVE-THIN\"}"));
            Assert.Equal("200 {}", console.Call("AbortEndpointSessionsRetrieval", "{\"endpointId\":\"DAVE-THIN\"}"));
        }

        [Fact]
        public void AnEndpointSessionItsLogOnAndItsOtherSessions()
        {
            ConsoleClient console = this.LogOn();

            // An application session on a server OS machine comes back as such, with its applications.
            string session = console.Call("GetEndpointSession", Json("endpointId", "ALICE-LAPTOP", "siteId", SiteId, "machineId", MachineSid + "06", "sessionId", SessionKey + "3"));
            // The __type field carries the data contract name, so this checks which subclass of
            // session data came back.
            Assert.Contains("\"__type\":\"RDSPublishedAppsSessionData:#Obrotro.Dmc.WebService\"", session);
            Assert.Contains("\"Name\":\"Office\\\\Excel\"", session);
            Assert.Contains("\"LogonDurationInMS\":22400", console.Call("GetEndpointLogonDurationData", Json("endpointId", "BOB-PC", "siteId", SiteId, "sessionId", SessionKey + "2")));
            // The same operation answers true for the session ending 1 on machine 01 and false for
            // the session ending 2 on machine 04.
            Assert.Contains("\"AdditionalSessionAvailable\":true", console.Call("GetEndpointAdditionalSessionsAvailability", Json("endpointId", "ALICE-LAPTOP", "siteId", SiteId, "machineId", MachineSid + "01", "sessionId", SessionKey + "1")));
            Assert.Contains("\"AdditionalSessionAvailable\":false", console.Call("GetEndpointAdditionalSessionsAvailability", Json("endpointId", "BOB-PC", "siteId", SiteId, "machineId", MachineSid + "04", "sessionId", SessionKey + "2")));
        }

        [Fact]
        public void IconUrlsLeadToTheIcons()
        {
            ConsoleClient console = this.LogOn();

            // The icon of Outlook's window on W10-POOL-01 (icon 3) and the broker's icon 2.
            byte[] window = console.Get("IconService.aspx?siteId=" + SiteId + "&machineId=" + MachineSid + "01&sessionId=" + SessionKey + "1&applicationId=131328");
            // The icon bytes are compared whole through their Base64 text. Get returns null for
            // any non-200 status, and Convert.ToBase64String would then throw.
            Assert.Equal("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAGUlEQVR42mPQCDjxnxLMMGrAqAGjBgwXAwDB4j8fuuFT3AAAAABJRU5ErkJggg==", Convert.ToBase64String(window));
            // The same page addressed by iconId and siteId alone, the form that IconUrl takes in
            // the endpoint sessions.
            byte[] application = console.Get("IconService.aspx?iconId=2&siteId=" + SiteId);
            Assert.Equal("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAGUlEQVR42mOQa7L5TwlmGDVg1IBRA4aLAQDl/dsQoygDIAAAAABJRU5ErkJggg==", Convert.ToBase64String(application));

            // Without a log-on the page sends the browser to the log-on page.
            Assert.Null(new ConsoleClient(this.site.BaseUrl).Get("IconService.aspx?iconId=2&siteId=" + SiteId));
        }

        [Fact]
        public void RequestsTheJobsCheckAreRefused()
        {
            ConsoleClient console = this.LogOn();

            // Each call breaks one rule the service checks and expects the error code in the body.
            // Here the search token is empty; below come an unknown site, an empty machine id, an
            // unknown power operation and an empty endpoint.
            Assert.Contains("\"ErrorCode\":104", console.Call("SearchMachines", "{\"tenantId\":null,\"token\":\"\"}"));
            // An unknown site id is answered with 110 rather than 104.
            Assert.Contains("\"ErrorCode\":110", console.Call("SearchSiteMachines", Json("siteId", "no-such-site", "machineType", "All", "token", "w10")));
            Assert.Contains("\"ErrorCode\":104", console.Call("GetMachineCompleteData", Json("siteId", SiteId, "machineId", string.Empty)));
            // Explode is not a power operation the service accepts.
            Assert.Contains("\"ErrorCode\":104", console.Call("PerformPowerControlOperationOnVDIMachines", "{\"operation\":\"Explode\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[\"" + MachineSid + "02\"]}"));
            Assert.Contains("\"ErrorCode\":104", console.Call("GetEndpointSessions", "{\"endpointId\":\"\"}"));
            Assert.Contains("\"ErrorCode\":110", console.Call("GetEndpointLogonDurationData", Json("endpointId", "BOB-PC", "siteId", SiteId, "sessionId", Guid.Empty.ToString())));
        }

        /// <summary>
        /// The values of a string field in a JSON answer, in order.
        /// </summary>
        private static string[] Values(string json, string field)
        {
            // Captures what lies between the quotes, allowing backslash escapes inside, and leaves
            // those escapes undecoded. Only string values match, so a field holding a number or
            // null yields nothing.
            return Regex.Matches(json, "\"" + field + "\":\"((?:[^\"\\\\]|\\\\.)*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>
        /// A wrapped JSON body of string parameters, given as name, value, name, value...
        /// </summary>
        private static string Json(params string[] pairs)
        {
            StringBuilder body = new StringBuilder("{");
            // Values go in as given, with no JSON escaping, so they must hold no quote or
            // backslash. pairs needs an even length, or pairs[i + 1] throws.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // The comma goes before every pair except the first: Json("a", "1", "b", "2")
                // gives {"a":"1","b":"2"}.
                body.Append(i == 0 ? string.Empty : ",").Append('"').Append(pairs[i]).Append("\":\"").Append(pairs[i + 1]).Append('"');
            }

            return body.Append('}').ToString();
        }

        private ConsoleClient LogOn()
        {
            // A new client with its own cookie container for each call, so each log-on starts from
            // no cookies.
            ConsoleClient console = new ConsoleClient(this.site.BaseUrl);
            // Fails the test through the Assert inside LogOn if the site does not answer the form
            // with a redirect.
            console.LogOn("dir-admin", "Adm1n!Lab", "LAB");
            return console;
        }

        /// <summary>
        /// The console's client: logs on through LogOn.aspx, then calls the service with the cookies
        /// and the XSRF token the log-on handed out.
        /// </summary>
        private sealed class ConsoleClient
        {
            /// <summary>
            /// Holds the session and XSRF-TOKEN cookies across calls; every Send of this client
            /// uses it.
            /// </summary>
            private readonly CookieContainer cookies = new CookieContainer();

            private readonly string baseUrl;

            public ConsoleClient(string baseUrl)
            {
                this.baseUrl = baseUrl;
            }

            public void LogOn(string user, string password, string domain)
            {
                // The page is fetched first because the form must post back the hidden fields this
                // page rendered.
                string page = Encoding.UTF8.GetString(this.Send("LogOn.aspx", null, null).Item2);
                // Every value is escaped for the urlencoded body; Submit and uDate=0 are sent as
                // literal form fields.
                string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                    "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                    "&UserName=" + Uri.EscapeDataString(user) + "&Password=" + Uri.EscapeDataString(password) +
                    "&Domain=" + Uri.EscapeDataString(domain) + "&Submit=Log+On&uDate=0";
                // A 302 is the sign of success. Send does not follow it, so the cookies set by
                // this answer land in the container.
                Assert.Equal(302, this.Send("LogOn.aspx", "application/x-www-form-urlencoded", form).Item1);
            }

            /// <summary>
            /// Calls an operation; returns the status code, a space and the body.
            /// </summary>
            public string Call(string operation, string body)
            {
                Tuple<int, byte[]> reply = this.Send("Service.svc/web/" + operation, "application/json", body);
                // Status and body come back as one string, such as 200 {}, so a test can compare
                // both at once.
                return reply.Item1 + " " + Encoding.UTF8.GetString(reply.Item2);
            }

            /// <summary>
            /// GETs a page; returns its body, or null for anything but 200.
            /// </summary>
            public byte[] Get(string path)
            {
                Tuple<int, byte[]> reply = this.Send(path, null, null);
                // Redirects are not followed, so a redirect to the log-on page gives a non-200
                // status and therefore null.
                return reply.Item1 == 200 ? reply.Item2 : null;
            }

            private static string Hidden(string page, string name)
            {
                // Expects the id attribute directly before value. The attribute text is
                // HTML-decoded here and then escaped again for the form.
                return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
            }

            private Tuple<int, byte[]> Send(string path, string contentType, string body)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.baseUrl + path);
                // Redirects are left to the caller, so a 302 shows up as a status.
                request.AllowAutoRedirect = false;
                request.CookieContainer = this.cookies;
                // The token is read from the container on every request, so the header goes out
                // once the log-on has set the cookie and never before.
                Cookie token = this.cookies.GetCookies(new Uri(this.baseUrl))["XSRF-TOKEN"];
                if (token != null)
                {
                    request.Headers["X-XSRF-TOKEN"] = token.Value;
                }

                if (body != null)
                {
                    // A body makes the request a POST; without one it stays a GET.
                    request.Method = "POST";
                    request.ContentType = contentType;
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }

                HttpWebResponse response;
                // Error statuses arrive as a WebException, and its response is used so that their
                // status and body still reach the caller. Failures that have no response still
                // throw.
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException e) when (e.Response != null)
                {
                    response = (HttpWebResponse)e.Response;
                }

                using (response)
                using (MemoryStream content = new MemoryStream())
                {
                    // The body is read whole into memory before the response is disposed.
                    response.GetResponseStream().CopyTo(content);
                    return Tuple.Create((int)response.StatusCode, content.ToArray());
                }
            }
        }
    }
}
