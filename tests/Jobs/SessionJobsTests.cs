/*
 * Checks the session operations of the started site over HTTP: session details, the task manager
 * of a session and session control, each answer read as JSON text. xUnit creates a new instance
 * for each test, so the constructor logs on before every test and each test gets its own cookie
 * container. The SiteFixture, by contrast, is shared by all tests of the class. Call posts to
 * Service.svc/web/ plus the operation name through Send and drops the status, so a failure shows
 * only as an error code in the body.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using Obrotro.Dmc.Tests.Site;
    using Xunit;

    /// <summary>
    /// A session's details, its task manager and its control on the delivery site, through the
    /// started site logged on as the full administrator, over the controller stand-in's model
    /// (stubs/ControllerSite.xml): alice's desktop session on W10-POOL-01 (Windows session 2), the
    /// application sessions on SRV-APP-01.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class SessionJobsTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// The same site id that MachinesTests uses.
        /// </summary>
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";
        /// <summary>
        /// Full session ids that differ only in their last two digits: ...e501 here is SessionKey +
        /// "1" in MachinesTests.
        /// </summary>
        private const string AliceDesktop = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e501";
        private const string AliceApps = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e503";
        private const string DaveDesktop = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e504";
        private const string ErinApps = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e505";
        private const string CarolApps = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e506";
        /// <summary>
        /// User SID ending -1201, the same as UserSid + "01" in MachinesTests.
        /// </summary>
        private const string Alice = "S-1-5-21-1004336348-1177238915-682003330-1201";
        /// <summary>
        /// Machine SIDs ending -2101 and -2106, the MachineSid + "01" and + "06" of MachinesTests.
        /// </summary>
        private const string PoolMachine = "S-1-5-21-1004336348-1177238915-682003330-2101";
        private const string AppServer = "S-1-5-21-1004336348-1177238915-682003330-2106";

        private readonly SiteFixture site;

        /// <summary>
        /// Per-instance cookies, filled by the log-on in the constructor.
        /// </summary>
        private readonly CookieContainer cookies = new CookieContainer();

        public SessionJobsTests(SiteFixture site)
        {
            this.site = site;
            // Runs before every test, so each test starts with a fresh session.
            this.LogOn("dir-admin", "Adm1n!Lab");
        }

        [Fact]
        public void SessionDetailsComeFromTheBrokerTheMachineAndTheMonitoringService()
        {
            // A session on the application server; the user name and the application name come
            // back in the same answer.
            string session = this.Call("GetSessionData", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + AliceApps + "\"}");
            // The backslash is doubled because the text is compared as JSON.
            Assert.Contains("\"UserName\":\"LAB\\\\alice\"", session);
            Assert.Contains("\"Name\":\"Excel\"", session);

            // Policies and round trip time are read from the machine's WMI for the session's Windows session id.
            string policies = this.Call("GetPolicies", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + AliceDesktop + "\"}");
            // Compared as one JSON array, so the policy order matters; the slashes appear as \/
            // escapes.
            Assert.Contains("\"Policies\":[\"ClientDriveRedirection\\/Office Users\",\"ClipboardRedirection\\/Office Users\",\"IcaListenerTimeout\\/Lab Computers\"]", policies);
            Assert.Contains("\"Latency\":38", this.Call("GetLatency", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + AliceDesktop + "\"}"));
            Assert.Contains("\"Time\":132", this.Call("GetRoundTripTime", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + DaveDesktop + "\"}"));

            string logOn = this.Call("GetUserLogonDurationData", "{\"userId\":\"" + Alice + "\",\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + AliceApps + "\"}");
            Assert.Contains("\"LogonDurationInMS\":62600", logOn);
            Assert.Contains("\"VMStart\":31400", logOn);

            string profile = this.Call("GetDesktopPersonalizationData", "{\"userId\":\"" + Alice + "\",\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + AppServer + "\",\"sessionId\":\"" + DaveDesktop + "\"}");
            Assert.Contains("\"ProfileType\":\"MicrosoftRoamingProfile\"", profile);
            Assert.Contains("\"ProfileSizeInMB\":150", profile);

            string actions = this.Call("GetFMAResourceActionAuthorizationAndAvailabilityData", "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + PoolMachine + "\",\"deliveryGroupId\":\"1\",\"sessionId\":\"" + AliceDesktop + "\"}");
            Assert.Contains("\"ProfileType\":\"ObrotroRoamingProfile\"", actions);
            Assert.Contains("\"ResetProfileEnabled\":true", actions);
            Assert.Contains("\"EndProcessAuthorized\":true", this.Call("GetFMAResourceTaskManagerActionAuthorizationData", "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + PoolMachine + "\"}"));
        }

        [Fact]
        public void TaskManagerListsAndEndsTheSessionsApplicationsAndProcesses()
        {
            // The part the bodies share, left without its closing brace; each call appends its own
            // fields and the }.
            string machine = "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + PoolMachine + "\",\"sessionId\":\"" + AliceDesktop + "\"";
            string applications = this.Call("GetRunningApplicationsData", machine + ",\"detailed\":true}");
            Assert.Contains("\"Id\":\"131842\",\"Name\":\"Intranet - Google Chrome\"", applications);
            // Only a fixed leading run of the icon byte array is checked, not the whole image.
            Assert.StartsWith("{\"GetApplicationIconResult\":[137,80,78,71,", this.Call("GetApplicationIcon", machine + ",\"applicationId\":\"131842\"}"));

            // Ending the window ends its process; ending a process ends its windows.
            this.Call("EndApplication", machine + ",\"applicationId\":\"131842\",\"applicationName\":\"Intranet - Google Chrome\"}");
            // Neither end call has its answer checked; the reads below show their effect.
            this.Call("EndProcess", machine + ",\"processId\":\"3388\",\"processName\":\"OUTLOOK.EXE\"}");

            // With the window and the process ended, the session has no applications left.
            Assert.Contains("\"Applications\":[]", this.Call("GetRunningApplicationsData", machine + ",\"detailed\":false}"));
            string processes = this.Call("GetRunningProcessesData", machine + "}");
            Assert.Contains("\"ImageName\":\"explorer.exe\"", processes);
            // Ending the window took its process with it, and ending the process removed it, while
            // explorer.exe stays.
            Assert.DoesNotContain("chrome.exe", processes);
            Assert.DoesNotContain("OUTLOOK.EXE", processes);
            Assert.StartsWith("{\"GetRdsApplicationIconResult\":[137,80,78,71,", this.Call("GetRdsApplicationIcon", "{\"siteId\":\"" + SiteId + "\",\"iconId\":2}"));
        }

        [Fact]
        public void SessionControlChangesTheSessionsAndShadowingHandsOutTheTicket()
        {
            // The operation is given in lower case here and in mixed case below, and both take
            // effect.
            this.Call("PerformSessionControlOperationOnSessions", "{\"operation\":\"disconnect\",\"siteId\":\"" + SiteId + "\",\"sessionIds\":[\"" + ErinApps + "\"]}");
            Assert.Contains("\"SessionState\":\"Disconnected\"", this.Call("GetSessionData", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + ErinApps + "\"}"));

            this.Call("PerformSessionControlOperationOnSessions", "{\"operation\":\"LogOff\",\"siteId\":\"" + SiteId + "\",\"sessionIds\":[\"" + CarolApps + "\"]}");
            // After log-off the session can no longer be read, and the read answers with error
            // code 110.
            Assert.Contains("\"ErrorCode\":110", this.Call("GetSessionData", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + CarolApps + "\"}"));

            // Call strips the status, so an empty object is all that a success leaves.
            Assert.Equal("{}", this.Call("SendMessageToSessions", "{\"subject\":\"Maintenance\",\"message\":\"Save your work\",\"siteId\":\"" + SiteId + "\",\"sessionIds\":[\"" + AliceApps + "\"]}"));
            Assert.Equal("{}", this.Call("ResetUserProfile", "{\"userId\":\"" + Alice + "\",\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + AppServer + "\",\"profileType\":\"ObrotroRoamingProfile\"}"));

            // The shadow link names the cached ticket, which the download page hands out.
            string link = Regex.Match(this.Call("ShadowSession", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"" + AliceDesktop + "\"}"), "\"ShadowSessionResult\":\"([^\"]*)\"").Groups[1].Value.Replace("\\/", "/");
            // The link is relative to the site's base URL and names the id under which the ticket
            // was cached; the JSON \/ escapes were turned back into slashes first.
            Assert.StartsWith("exportfile/exportfile.aspx?id=", link);
            // A null body makes Send issue a GET. Its result keeps the 200 prefix, which these
            // Contains checks do not mind.
            string ticket = this.Send(link, null);
            Assert.Contains("USERNAME=\"LAB\\alice\"", ticket);
            Assert.Contains("10.0.1.21:49321", ticket);
        }

        [Fact]
        public void SessionJobsRefuseWhatTheirCodeChecks()
        {
            Assert.Contains("\"ErrorCode\":110", this.Call("GetLatency", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"00000000-0000-0000-0000-000000000009\"}"));
            // Each call here breaks one check: an empty session id, then an unknown operation, an
            // unknown profile type and a non-numeric process id, all refused with 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetSessionData", "{\"siteId\":\"" + SiteId + "\",\"sessionId\":\"\"}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("PerformSessionControlOperationOnSessions", "{\"operation\":\"Restart\",\"siteId\":\"" + SiteId + "\",\"sessionIds\":[\"" + AliceApps + "\"]}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("ResetUserProfile", "{\"userId\":\"" + Alice + "\",\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + AppServer + "\",\"profileType\":\"Other\"}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("EndProcess", "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + AppServer + "\",\"sessionId\":\"" + AliceApps + "\",\"processId\":\"excel\",\"processName\":\"EXCEL.EXE\"}"));

            // A window the session does not have has no icon.
            Assert.Contains("\"ErrorCode\":106", this.Call("GetApplicationIcon", "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"" + AppServer + "\",\"sessionId\":\"" + AliceApps + "\",\"applicationId\":\"394112\"}"));
        }

        /// <summary>
        /// Reads the hidden fields from the log-on page, posts them back with the credentials and
        /// requires the 302 that marks success; the redirect is not followed.
        /// </summary>
        private void LogOn(string user, string password)
        {
            string page = this.Send("LogOn.aspx", null);
            string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                "&UserName=" + user + "&Password=" + Uri.EscapeDataString(password) + "&Domain=LAB&Submit=Log+On&uDate=0";
            Assert.StartsWith("302 ", this.Send("LogOn.aspx", form));
        }

        private static string Hidden(string page, string name)
        {
            // Takes the value attribute that directly follows the id, HTML-decoded because the
            // page encodes it.
            return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>Calls a service operation with the log-on's cookies and XSRF token; returns the body.</summary>
        private string Call(string operation, string body)
        {
            // Posts with the JSON content type and cuts at the first space: 200 {} gives {}.
            string reply = this.Send("Service.svc/web/" + operation, body, "application/json");
            return reply.Substring(reply.IndexOf(' ') + 1);
        }

        /// <summary>Sends a GET (no body) or a POST; returns the status code, a space and the body.</summary>
        private string Send(string path, string body, string contentType = "application/x-www-form-urlencoded")
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            // Redirects stay visible, so the 302 of the log-on and the cookies it sets are seen.
            request.AllowAutoRedirect = false;
            request.CookieContainer = this.cookies;
            // Read on every request, so the XSRF header appears only after the log-on has set the
            // cookie.
            Cookie xsrf = this.cookies.GetCookies(new Uri(this.site.BaseUrl))["XSRF-TOKEN"];
            if (xsrf != null)
            {
                request.Headers["X-XSRF-TOKEN"] = xsrf.Value;
            }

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
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // Status and body are joined by a space; Call relies on that space to split them.
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
