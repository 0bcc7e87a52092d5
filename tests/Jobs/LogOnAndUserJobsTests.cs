/*
 * Drives the started site over HTTP the way the console's browser client does. Each test makes a
 * ConsoleClient, which fetches LogOn.aspx, posts its hidden fields back with the credentials, and
 * then calls Service.svc/web operations with JSON bodies. The client's CookieContainer keeps the
 * session cookie and the XSRF-TOKEN cookie set by the log-on, and Call sends that cookie's value
 * in the X-XSRF-TOKEN header, so LogOn has to come before any call that needs a session. Send
 * reduces each answer to a "status text" string, with a 302's target made absolute, and the
 * assertions compare that string directly. The read-only administrator tests reuse the same client
 * against their own fixture, shared through an xUnit collection.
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
    /// Log on and off, keep alive, the dashboard start-up, the user search and a user's details and
    /// resources, through the started site as the console's client calls them.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class LogOnAndUserJobsTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// The site id the answers are expected to echo and the bodies send back. Sid is only a
        /// prefix: appending a suffix such as "1201" or "2101" gives the full ids the tests send
        /// and look for.
        /// </summary>
        private const string Site = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";

        private const string Sid = "S-1-5-21-1004336348-1177238915-682003330-";

        /// <summary>
        /// With IClassFixture, xUnit creates one fixture for the whole class, so every test here
        /// works on the same started site and sees what earlier tests left behind.
        /// </summary>
        private readonly SiteFixture site;

        public LogOnAndUserJobsTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// An anonymous client is bounced to the log-on page. A successful log-on lands on
        /// default.aspx, and IsValidSession is true only for the id of the user who logged on.
        /// </summary>
        [Fact]
        public void LogOnPageOpensASessionThatKeepsAliveForItsUserOnly()
        {
            ConsoleClient admin = new ConsoleClient(this.site.BaseUrl);

            // A null body makes Send issue a GET. The check uses StartsWith because the ReturnUrl
            // value follows the prefix.
            Assert.StartsWith("302 " + this.site.BaseUrl + "LogOn.aspx?ReturnUrl=", admin.Send("default.aspx", null, null));
            Assert.Equal("302 " + this.site.BaseUrl + "default.aspx?locale=en_US", admin.LogOn("dir-admin", "Adm1n!Lab"));
            string page = admin.Send("default.aspx?locale=en_US", null, null);
            Assert.StartsWith("200 ", page);
            Assert.Contains("<span id=\"AdminName\">LAB\\dir-admin</span>", page);
            Assert.Contains("<a href=\"LogOff.aspx\">", page);
            // KeepAlive answers an empty JSON object when the header token matches the session's
            // XSRF cookie.
            Assert.Equal("200 {}", admin.Call("KeepAlive", "{}"));
            Assert.Equal("200 {\"IsValidSessionResult\":true}", admin.Call("IsValidSession", "{\"userId\":\"dir-admin\"}"));
            Assert.Equal("200 {\"IsValidSessionResult\":false}", admin.Call("IsValidSession", "{\"userId\":\"bob\"}"));
        }

        [Fact]
        public void LogOnPageRefusesAWrongPasswordAndALockedAccount()
        {
            // Each attempt uses a fresh client, so no cookies carry over. LogOn returns "200 "
            // plus the decoded FailureText when the form is re-rendered with an error.
            Assert.Equal("200 The user name or password is not correct.", new ConsoleClient(this.site.BaseUrl).LogOn("dir-admin", "wrong"));
            Assert.Equal("200 The user account is locked.", new ConsoleClient(this.site.BaseUrl).LogOn("erin", "Erin!2026"));
        }

        [Fact]
        public void LogOffAndTheLogOffPageEndTheSessionAndCallsNeedTheToken()
        {
            ConsoleClient service = new ConsoleClient(this.site.BaseUrl);
            service.LogOn("bob", "Bob!2026");
            // An explicit token overrides the cookie value, and a wrong one gets error 101. The
            // session itself stays open, since the LogOff that follows still succeeds.
            Assert.Contains("\"ErrorCode\":101", service.Call("KeepAlive", "{}", "not-the-token"));
            Assert.Equal("200 {}", service.Call("LogOff", "{}"));
            // After LogOff, the same cookies and token no longer pass.
            Assert.Contains("\"ErrorCode\":101", service.Call("KeepAlive", "{}"));

            ConsoleClient page = new ConsoleClient(this.site.BaseUrl);
            page.LogOn("bob", "Bob!2026");
            // The LogOff.aspx page also ends the session and redirects to LogOn.aspx without a
            // ReturnUrl, so the later IsValidSession for bob is false.
            Assert.Equal("302 " + this.site.BaseUrl + "LogOn.aspx", page.Send("LogOff.aspx", null, null));
            Assert.Equal("200 {\"IsValidSessionResult\":false}", page.Call("IsValidSession", "{\"userId\":\"bob\"}"));
        }

        [Fact]
        public void InitializationDataHasTheSitesAdministratorPagesAndSavedViews()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();
            // Creates a saved view so that the initialization data has one to list. The view's Id
            // is pulled from the reply so the finally block can delete it.
            string view = admin.Call("CreateSessionsViewDefinition", "{\"viewDefinition\":{\"Id\":null,\"Name\":\"Saved view\",\"PageView\":\"Sessions\"," +
                "\"SortField\":\"StartTime\",\"Ascending\":true,\"VisibleFields\":[\"AssociatedUserName\"],\"Filters\":[]}}");
            // If the reply carries no Id, Groups[1].Value is an empty string and the cleanup sends
            // an empty id.
            string id = Regex.Match(view, "\"Id\":\"([^\"]+)\"").Groups[1].Value;
            try
            {
                string data = admin.Call("GetInitializationData", "{}");

                Assert.StartsWith("200 ", data);
                // JSON escapes the backslash in LAB\dir-admin. The C# literal therefore holds four
                // backslashes to match the two in the text.
                Assert.Contains("\"AdminName\":\"LAB\\\\dir-admin\"", data);
                Assert.Contains("\"Id\":\"" + Site + "\"", data);
                Assert.Contains("\"Name\":\"LabSite\"", data);
                Assert.Contains("\"IMAEnabled\":true", data);
                Assert.Contains("\"VersionInfo\":{", data);
                Assert.Contains("\"Dashboard\":{\"__type\":\"PageDefinitionData", data);
                Assert.Contains("\"XASessionDetails\":{\"__type\":\"PageDefinitionData", data);
                Assert.Contains("\"Name\":\"Saved view\"", data);
            }
            finally
            {
                // Deleting inside finally keeps the view out of the other tests that share this
                // class's site, even when an assertion above fails.
                admin.Call("DeleteSessionsViewDefinition", "{\"viewDefinitionId\":\"" + id + "\"}");
            }
        }

        [Fact]
        public void SearchUsersFindsByNameAndRefusesAnEmptyToken()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();

            // "Chen" is not part of the user name bob, yet the search is expected to return user
            // Sid+"1202" named bob. The match therefore does not rest on the user name alone.
            string found = admin.Call("SearchUsers", "{\"token\":\"Chen\"}");
            Assert.Contains("\"Id\":\"" + Sid + "1202\"", found);
            Assert.Contains("\"UserName\":\"bob\"", found);
            Assert.Equal("200 {\"SearchUsersResult\":[]}", admin.Call("SearchUsers", "{\"token\":\"nobody-here\"}"));
            // An empty token is refused with 104 rather than returning every user. A token that
            // matches no one gives an empty list instead.
            Assert.Contains("\"ErrorCode\":104", admin.Call("SearchUsers", "{\"token\":\"\"}"));
        }

        [Fact]
        public void UserADDetailsComeFromTheDirectoryAndAnUnknownSidIsNotFound()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();

            string details = admin.Call("GetUserADDetails", "{\"userId\":\"" + Sid + "1201\"}");
            Assert.Contains("\"Email\":\"alice@lab.local\"", details);
            Assert.Contains("\"Username\":\"LAB\\\\alice\"", details);
            Assert.Contains("\"Value\":\"Financial analyst\"", details);
            // A well-formed SID that the directory does not know gives error 110.
            Assert.Contains("\"ErrorCode\":110", admin.Call("GetUserADDetails", "{\"userId\":\"S-1-5-21-1-2-3-999\"}"));
        }

        [Fact]
        public void UserVirtualResourcesArriveFromSitesAndFarmsAndAnAbortStartsOver()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();
            string user = "{\"userId\":\"" + Sid + "1201\"}";

            // The loader polls until LoadInProgress is false and returns every reply joined, so
            // the assertions below see resources from any poll.
            string resources = admin.LoadUserVirtualResources(Sid + "1201");
            Assert.Contains("\"Name\":\"LAB\\\\W10-POOL-01\"", resources);
            Assert.Contains("\"Name\":\"LAB\\\\SRV-APP-01\"", resources);
            // The farm session on XASRV01 lists its running applications.
            Assert.Contains("\"MachineName\":\"XASRV01\",\"RunningApps\":[{", resources);
            // bob's farm session holds a published desktop and, after it, an app started from it.
            Assert.Contains("\"IMAPublishedAppsSessions\":[],\"IMAPublishedDesktopSessions\":[{", admin.LoadUserVirtualResources(Sid + "1202"));

            // After a completed load, the next call is expected to report a new load in progress.
            // After an abort, the call after it is expected to report one again rather than an
            // error.
            Assert.Contains("\"LoadInProgress\":true", admin.Call("GetUserVirtualResources", user));
            Assert.Equal("200 {}", admin.Call("AbortUserVirtualResourcesRetrieval", user));
            Assert.Contains("\"LoadInProgress\":true", admin.Call("GetUserVirtualResources", user));
        }

        [Fact]
        public void AdditionalResourcesAreThoseBesideTheOneShown()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();
            // The farm id is not fixed. It is read from the loaded resources and reused in the IMA
            // requests below.
            string farm = Regex.Match(admin.LoadUserVirtualResources(Sid + "1201"), "\"FarmId\":\"([^\"]+)\"").Groups[1].Value;

            // User …1201 on delivery group 1 is expected to have resources beside the one named,
            // while user …1205 on group 3 is not. The IMA form of the request uses the farm id and
            // session "2".
            Assert.Contains("\"AdditionalResourceAvailable\":true", admin.Call("GetUserAdditionalResourcesAvailabilityForFMA",
                "{\"userId\":\"" + Sid + "1201\",\"siteId\":\"" + Site + "\",\"deliveryGroupId\":\"1\",\"machineId\":\"" + Sid + "2101\",\"sessionId\":\"5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e501\"}"));
            Assert.Contains("\"AdditionalResourceAvailable\":false", admin.Call("GetUserAdditionalResourcesAvailabilityForFMA",
                "{\"userId\":\"" + Sid + "1205\",\"siteId\":\"" + Site + "\",\"deliveryGroupId\":\"3\",\"machineId\":\"" + Sid + "2106\",\"sessionId\":\"5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e505\"}"));
            Assert.Contains("\"AdditionalResourceAvailable\":true", admin.Call("GetUserAdditionalResourcesAvailabilityForIMA",
                "{\"userId\":\"" + Sid + "1201\",\"farmId\":\"" + farm + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"2\"}"));
        }

        [Fact]
        public void OneResourceOfAUserIsAMachineSessionADeliveryGroupOrAFarmSession()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();
            string farm = Regex.Match(admin.LoadUserVirtualResources(Sid + "1201"), "\"FarmId\":\"([^\"]+)\"").Groups[1].Value;

            // The kind of resource follows the ids sent. With a machine and a session id, the
            // answer is a VDIMachineData. With both left empty, it is the DeliveryGroupData.
            Assert.Contains("\"VirtualResource\":{\"__type\":\"VDIMachineData", admin.Call("GetUserFMAVirtualResource",
                "{\"userId\":\"" + Sid + "1201\",\"siteId\":\"" + Site + "\",\"deliveryGroupId\":\"1\",\"machineId\":\"" + Sid + "2101\",\"sessionId\":\"5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e501\"}"));
            Assert.Contains("\"VirtualResource\":{\"__type\":\"DeliveryGroupData", admin.Call("GetUserFMAVirtualResource",
                "{\"userId\":\"" + Sid + "1202\",\"siteId\":\"" + Site + "\",\"deliveryGroupId\":\"1\",\"machineId\":\"\",\"sessionId\":\"\"}"));
            Assert.Contains("\"Name\":\"Calculator\"", admin.Call("GetUserIMAVirtualResource",
                "{\"userId\":\"" + Sid + "1201\",\"farmId\":\"" + farm + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"2\"}"));
            // An unknown session id (99) on the farm machine yields a null resource, not an error
            // code.
            Assert.Contains("\"VirtualResource\":null", admin.Call("GetUserIMAVirtualResource",
                "{\"userId\":\"" + Sid + "1201\",\"farmId\":\"" + farm + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"99\"}"));
        }

        [Fact]
        public void LastConnectionNeedsAMachineOrADeliveryGroup()
        {
            ConsoleClient admin = this.LogOnAsAdministrator();

            // Given a machine and a delivery group, the last connection carries the client's IP
            // address. With both empty, the request is refused with 104.
            Assert.Contains("\"ClientIPAddress\":\"192.168.10.41\"", admin.Call("GetUserLastConnectionData",
                "{\"userId\":\"" + Sid + "1201\",\"siteId\":\"" + Site + "\",\"machineId\":\"" + Sid + "2101\",\"deliveryGroupId\":\"1\"}"));
            Assert.Contains("\"ErrorCode\":104", admin.Call("GetUserLastConnectionData",
                "{\"userId\":\"" + Sid + "1201\",\"siteId\":\"" + Site + "\",\"machineId\":\"\",\"deliveryGroupId\":\"\"}"));
        }

        /// <summary>
        /// Asserts the 302 here, so that a failed log-on stops the test at this point instead of at
        /// a later call.
        /// </summary>
        private ConsoleClient LogOnAsAdministrator()
        {
            ConsoleClient admin = new ConsoleClient(this.site.BaseUrl);
            Assert.StartsWith("302 ", admin.LogOn("dir-admin", "Adm1n!Lab"));
            return admin;
        }

        /// <summary>
        /// The console's client: logs on through LogOn.aspx and calls the service with the cookies
        /// and the XSRF token the log-on handed out.
        /// </summary>
        internal sealed class ConsoleClient
        {
            /// <summary>
            /// Paths are appended without a separator, so the base URL must end with a slash. The
            /// redirect assertions build their expected URLs the same way.
            /// </summary>
            private readonly string baseUrl;

            /// <summary>
            /// One container per client keeps each client's session and XSRF cookie apart from the
            /// others.
            /// </summary>
            private readonly CookieContainer cookies = new CookieContainer();

            public ConsoleClient(string baseUrl)
            {
                this.baseUrl = baseUrl;
            }

            /// <summary>
            /// Posts the log-on form; returns the status and the redirect, or the failure text.
            /// </summary>
            public string LogOn(string user, string password)
            {
                // The form is fetched first because the page only accepts a post that echoes the
                // __VIEWSTATE and __EVENTVALIDATION values it rendered.
                string page = this.Send("LogOn.aspx", null, null);
                // Submit=Log+On posts the button's name and value, so the page handles the post as
                // that button's click. The domain is always LAB.
                string form = "__VIEWSTATE=" + Uri.EscapeDataString(Hidden(page, "__VIEWSTATE")) +
                    "&__EVENTVALIDATION=" + Uri.EscapeDataString(Hidden(page, "__EVENTVALIDATION")) +
                    "&UserName=" + Uri.EscapeDataString(user) + "&Password=" + Uri.EscapeDataString(password) +
                    "&Domain=LAB&Submit=Log+On&uDate=0";
                string reply = this.Send("LogOn.aspx", "application/x-www-form-urlencoded", form);
                // A successful log-on answers 302 with no FailureText span, so the whole "302 url"
                // string is returned.
                Match failure = Regex.Match(reply, "<span id=\"FailureText\">([^<]*)</span>");
                // Substring(0, 4) keeps the three-digit status and its space. For example, "200 "
                // plus "The user account is locked."
                return failure.Success ? reply.Substring(0, 4) + WebUtility.HtmlDecode(failure.Groups[1].Value) : reply;
            }

            /// <summary>
            /// Calls a service operation with the session's XSRF token (or the one given).
            /// </summary>
            public string Call(string operation, string body, string token = null)
            {
                // The cookie is looked up for the base URL. Before a log-on it is absent, and an
                // empty string is sent as the token.
                Cookie cookie = this.cookies.GetCookies(new Uri(this.baseUrl))["XSRF-TOKEN"];
                // The token passed to Send is never null here, so the X-XSRF-TOKEN header is
                // always present on service calls, even when it is empty.
                return this.Send("Service.svc/web/" + operation, "application/json", body, token ?? (cookie != null ? cookie.Value : string.Empty));
            }

            /// <summary>
            /// Asks for a user's resources until every search has answered; returns all answers.
            /// </summary>
            public string LoadUserVirtualResources(string userId)
            {
                StringBuilder all = new StringBuilder();
                // With 60 attempts and 250 ms between them, the load gets roughly 15 seconds
                // before the TimeoutException.
                for (int attempt = 0; attempt < 60; attempt++)
                {
                    string reply = this.Call("GetUserVirtualResources", "{\"userId\":\"" + userId + "\"}");
                    Assert.StartsWith("200 ", reply);
                    // Each reply is appended before the check, so in-progress answers stay in the
                    // returned text along with the final one.
                    all.Append(reply);
                    if (reply.Contains("\"LoadInProgress\":false"))
                    {
                        return all.ToString();
                    }

                    Thread.Sleep(250);
                }

                throw new TimeoutException("The user's resources did not arrive.");
            }

            /// <summary>
            /// Sends a GET (no body) or a POST; returns the status code, a space and the redirect
            /// target (for a redirect) or the body.
            /// </summary>
            public string Send(string path, string contentType, string body, string token = null)
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.baseUrl + path);
                // Redirects are not followed, so the 302 and its Location can be reported and
                // asserted.
                request.AllowAutoRedirect = false;
                request.CookieContainer = this.cookies;
                // Pages fetched through Send directly get no token header. Only Call supplies one.
                if (token != null)
                {
                    request.Headers["X-XSRF-TOKEN"] = token;
                }

                // Only a null body means GET. An empty string still makes a POST with zero bytes.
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
                // GetResponse throws for 4xx and 5xx statuses. The filter takes the response
                // carried by the exception so those statuses come back as text. A failure with no
                // response, such as a refused connection, still propagates.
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
                    string text = reader.ReadToEnd();
                    int status = (int)response.StatusCode;
                    // Only a 302 is turned into its target. The Location is resolved against the
                    // base URL, so a relative "LogOn.aspx" becomes BaseUrl + "LogOn.aspx". Any
                    // other status returns the body.
                    return status + " " + (status == 302 ? new Uri(new Uri(this.baseUrl), response.Headers[HttpResponseHeader.Location]).ToString() : text);
                }
            }

            private static string Hidden(string page, string name)
            {
                // The pattern needs the value attribute right after the id attribute. If the field
                // is missing, the result is an empty string. HtmlDecode undoes the attribute's
                // entity encoding before the caller escapes the value for the form.
                return WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
            }
        }
    }

    /// <summary>
    /// An administrator with read-only rights: the stand-ins answer as LAB\helpdesk.
    /// </summary>
    [Collection("ReadOnlySite")]
    public class ReadOnlyAdministratorTests
    {
        /// <summary>
        /// The field is typed as the base fixture, while the constructor receives the collection's
        /// ReadOnlySiteFixture.
        /// </summary>
        private readonly SiteFixture site;

        /// <summary>
        /// xUnit supplies the one ReadOnlySiteFixture made for the "ReadOnlySite" collection to
        /// every class in that collection.
        /// </summary>
        public ReadOnlyAdministratorTests(ReadOnlySiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ReadOnlyAdministratorSeesThePagesAndIsRefusedAnAction()
        {
            LogOnAndUserJobsTests.ConsoleClient helpdesk = new LogOnAndUserJobsTests.ConsoleClient(this.site.BaseUrl);
            Assert.StartsWith("302 ", helpdesk.LogOn("helpdesk", "H3lpdesk!Lab"));

            string data = helpdesk.Call("GetInitializationData", "{}");
            Assert.Contains("\"AdminName\":\"LAB\\\\helpdesk\"", data);
            // Every page flag is true, while the control actions below it are false.
            Assert.Contains("\"Dashboard\":true,\"Filters\":true,\"HelpDesk\":true,\"MachineDetails\":true,\"Trends\":true,\"UserDetails\":true", data);
            Assert.Contains("\"SessionControl\":false", data);
            Assert.Contains("\"MaintenanceMode\":false", data);
            // Takes the IMAActionAuthorizationData object, up to its first closing brace, and
            // checks that none of its flags reads true.
            Assert.DoesNotContain("true", Regex.Match(data, "\"IMAActionAuthorizationData\":\\{[^}]*\\}").Value);

            // Changing maintenance mode is refused with 102 for this administrator.
            Assert.Contains("\"ErrorCode\":102", helpdesk.Call("SetMaintenanceModeOnVDIMachines",
                "{\"inMaintenanceMode\":true,\"siteId\":\"6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31\",\"machineIds\":[\"S-1-5-21-1004336348-1177238915-682003330-2101\"]}"));
        }
    }

    /// <summary>
    /// The program started with the stand-ins answering as the read-only administrator LAB\helpdesk.
    /// </summary>
    public sealed class ReadOnlySiteFixture : SiteFixture
    {
        /// <summary>
        /// The identity is handed to the base fixture, which starts the site answering as that
        /// administrator.
        /// </summary>
        public ReadOnlySiteFixture()
            : base("LAB\\helpdesk")
        {
        }
    }

    /// <summary>
    /// Binds the collection name used by [Collection("ReadOnlySite")] to its fixture, so that
    /// fixture is created once for the whole collection.
    /// </summary>
    [CollectionDefinition("ReadOnlySite")]
    public class ReadOnlySiteCollection : ICollectionFixture<ReadOnlySiteFixture>
    {
    }
}
