/*
 * Runs the console's filter searches, bulk actions, saved views and historical searches against a
 * started site. Most tests build JSON bodies by string concatenation and post them through Result
 * or Call. Call logs on once per test instance, because xUnit creates a new instance for each
 * test, and keeps the session cookies in the cookies field. It then sends the XSRF-TOKEN cookie
 * back as a header. Result requires a 200 status, turns the JSON reply into XML and returns the
 * element named after the operation plus "Result". Expected failures are checked by finding an
 * ErrorCode in the raw reply text.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Net;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Linq;
    using Obrotro.Dmc.Tests.Site;
    using Obrotro.Dmc.Tests.Trends;
    using Obrotro.Dmc.WebService;
    using Obrotro.Monitoring.Repository.Data;
    using Xunit;

    /// <summary>
    /// The filter pages with their bulk actions, the saved filter views and the historical lists,
    /// called as the console's client calls them on the started site, logged on as LAB\dir-admin.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class FiltersTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// Every body and search names this site, so the machines, sessions and failures the
        /// assertions expect are the ones that exist under this id.
        /// </summary>
        private const string SiteId = "6f1d2c9e-3b4a-4f6e-9d1a-2b7c8e5f4a31";

        private readonly SiteFixture site;

        /// <summary>
        /// This is null until the first Call. LogOn replaces it with a fresh container, and Request
        /// attaches the field to every request, so the session and XSRF cookies set at log-on
        /// travel with every later call.
        /// </summary>
        private CookieContainer cookies;

        public FiltersTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void MachineFiltersFindSortAndPageTheMatchingMachines()
        {
            // From behind the licence check, as the service calls its DAO.
            LogOnSession session;
            // The DAO is called directly rather than over HTTP, so the typed SearchConfig reaches
            // it without passing through JSON.
            XDConsoleDao dao = ServiceDao.Create(out session);

            // The group has three matches, which are sorted by name in descending order. Offset 1
            // skips the first match and limit 1 keeps only the next one, which the assertions
            // expect to be W10-POOL-02. TotalLength still counts all three matches.
            var page = dao.SearchVDIMachines(new SearchConfig<VDIMachineField>
            {
                SiteId = SiteId, Offset = 1, Limit = 1, VisibleColumns = new Collection<VDIMachineField> { VDIMachineField.MachineName, VDIMachineField.PowerState },
                SortField = VDIMachineField.MachineName, Ascending = false, Filters = new Collection<SearchCriterion<VDIMachineField>> { C(VDIMachineField.DeliveryGroupName, "Win10 Desktops") },
            });
            Assert.Equal(3, page.TotalLength);
            Assert.Equal(new[] { "LAB\\W10-POOL-02" }, page.Items.Select(i => i.Fields.MachineName));

            // A name holding the domain's backslash is matched as written.
            Assert.Equal(1, dao.GetNumberOfMatchingVDIMachines(SiteId, new Collection<SearchCriterion<VDIMachineField>> { C(VDIMachineField.MachineName, "LAB\\W10-POOL-03") }));

            // An empty Filters collection sets no condition, so every server machine of the site
            // is returned. With limit 10, both servers fit on one page in descending name order.
            var servers = dao.SearchRDSMachines(new SearchConfig<RDSMachineField>
            {
                SiteId = SiteId, Offset = 0, Limit = 10, VisibleColumns = new Collection<RDSMachineField> { RDSMachineField.MachineName, RDSMachineField.LoadEvaluator },
                SortField = RDSMachineField.MachineName, Ascending = false, Filters = new Collection<SearchCriterion<RDSMachineField>>(),
            });
            Assert.Equal(new[] { "LAB\\SRV-APP-02", "LAB\\SRV-APP-01" }, servers.Items.Select(i => i.Fields.MachineName));
        }

        [Fact]
        public void DesktopMachinesAreActedOnInBulk()
        {
            // In the C# literal, four backslashes become two in the JSON text. JSON decodes those
            // two to one, so the criterion matches the machine name with its single domain
            // backslash.
            string pool03 = "[{\"Field\":\"MachineName\",\"ComparisonType\":\"TextIs\",\"Value\":\"LAB\\\\W10-POOL-03\"}]";
            // Maintenance mode and the Start operation use the same one-machine filter. Both
            // effects are then read back from that machine's dynamic data.
            this.Result("SetMaintenanceModeOnAllVDIMachines", "{\"inMaintenanceMode\":true,\"siteId\":\"" + SiteId + "\",\"filters\":" + pool03 + ",\"excludedMachineIds\":[]}");
            this.Result("PerformPowerControlOperationOnAllVDIMachines", "{\"operation\":\"Start\",\"siteId\":\"" + SiteId + "\",\"filters\":" + pool03 + ",\"excludedMachineIds\":[]}");
            XElement machine = this.Machine("GetMachineDynamicData", "2103");
            // Both values are compared as one array, so a failure message shows the maintenance
            // flag and the power state together.
            Assert.Equal(new[] { "true", "On" }, new[] { machine.Element("InMaintenanceMode").Value, machine.Element("PowerState").Value });

            this.Result("SendMessageToAllVDIMachines", "{\"subject\":\"Notice\",\"message\":\"Restart at noon\",\"siteId\":\"" + SiteId + "\",\"filters\":[],\"excludedMachineIds\":[]}");
            // Call is used instead of Result because Result would fail on the non-200 reply. An
            // empty subject and message are expected to be refused with ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("SendMessageToAllVDIMachines", "{\"subject\":\"\",\"message\":\"\",\"siteId\":\"" + SiteId + "\",\"filters\":[],\"excludedMachineIds\":[]}"));
        }

        [Fact]
        public void ServerMachinesAreActedOnInBulkButTheExcludedOnes()
        {
            // This is the full machine id of the server that the next call excludes. Machine
            // builds the same id from the suffix 2106.
            string app01 = "S-1-5-21-1004336348-1177238915-682003330-2106";
            // TextStartsWith on LAB\SRV matches both servers. The excludedMachineIds list then
            // removes one of them, so only the machine with suffix 2107 enters maintenance, as the
            // next two assertions check.
            this.Result("SetMaintenanceModeOnAllRDSMachines", "{\"inMaintenanceMode\":true,\"siteId\":\"" + SiteId + "\",\"filters\":[{\"Field\":\"MachineName\",\"ComparisonType\":\"TextStartsWith\",\"Value\":\"LAB\\\\SRV\"}],\"excludedMachineIds\":[\"" + app01 + "\"]}");
            Assert.Equal("true", this.Machine("GetRDSMachineDynamicData", "2107").Element("InMaintenanceMode").Value);
            Assert.Equal("false", this.Machine("GetRDSMachineDynamicData", "2106").Element("InMaintenanceMode").Value);

            // An operation name the service does not accept is expected to give ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("PerformPowerControlOperationOnAllRDSMachines", "{\"operation\":\"Fly\",\"siteId\":\"" + SiteId + "\",\"filters\":[],\"excludedMachineIds\":[]}"));
        }

        [Fact]
        public void SessionsFilterShowsRunningSessionsAndDisconnectsTheMatchingOnes()
        {
            // This body is used twice. The second search replaces the text "Filters":[] by string
            // substitution, so that text must stay written exactly as it is here.
            string search = "{\"searchConfig\":{\"SiteId\":\"" + SiteId + "\",\"Offset\":0,\"Limit\":50,\"VisibleColumns\":[\"AssociatedUserName\",\"SessionState\"],\"SortField\":\"StartTime\",\"Ascending\":true,\"Filters\":[]}}";
            XElement all = this.Result("SearchSessions", search);
            Assert.NotEmpty(Items(all));
            // The unfiltered session search is expected to list no session in the Terminated
            // state.
            Assert.DoesNotContain(Items(all), i => i.Element("Fields").Element("SessionState").Value == "Terminated");

            // Two criteria are written without enclosing brackets so that each use can wrap them
            // in a filters array of its own.
            string onApp01 = "{\"Field\":\"MachineName\",\"ComparisonType\":\"TextIs\",\"Value\":\"LAB\\\\SRV-APP-01\"},{\"Field\":\"SessionState\",\"ComparisonType\":\"EnumIs\",\"Value\":\"Connected\"}";
            string erin = "5a0f7d3e-1b2c-4d5e-8f90-a1b2c3d4e505";
            // This disconnects every session matching both criteria except the one whose id is in
            // excludedSessionIds.
            this.Result("PerformSessionControlOperationOnAllSessions", "{\"operation\":\"Disconnect\",\"siteId\":\"" + SiteId + "\",\"filters\":[" + onApp01 + "],\"excludedSessionIds\":[\"" + erin + "\"]}");
            XElement connected = this.Result("SearchSessions", search.Replace("\"Filters\":[]", "\"Filters\":[" + onApp01 + "]"));
            // After the disconnect, only the excluded session should still match the filter.
            // Assert.All also passes if the page is empty.
            Assert.All(Items(connected), i => Assert.Equal(erin, i.Element("Id").Value));
            // The count operation returns the number as the result element's text. Because the
            // page limit is 50, the page should hold every match, so its item count must equal
            // that number.
            Assert.Equal(Items(connected).Count().ToString(), this.Result("GetNumberOfMatchingSessions", "{\"siteId\":\"" + SiteId + "\",\"filters\":[" + onApp01 + "]}").Value);

            this.Result("SendMessageToAllSessions", "{\"subject\":\"Notice\",\"message\":\"Please save your work\",\"siteId\":\"" + SiteId + "\",\"filters\":[" + onApp01 + "],\"excludedSessionIds\":[]}");
            // Reboot is expected to be refused as a session operation with ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("PerformSessionControlOperationOnAllSessions", "{\"operation\":\"Reboot\",\"siteId\":\"" + SiteId + "\",\"filters\":[],\"excludedSessionIds\":[]}"));
        }

        [Fact]
        public void ConnectionsOfATimeRangeAreFilteredAndTheirMachinesActedOn()
        {
            // The connection search also takes a named TimeRange, and the filter keeps only
            // single-session connections.
            XElement page = this.Result("SearchConnections", "{\"searchConfig\":{\"SiteId\":\"" + SiteId + "\",\"TimeRange\":\"Last7Days\",\"Offset\":0,\"Limit\":50,\"VisibleColumns\":[\"ClientName\",\"SessionSupport\"],\"SortField\":\"ClientName\",\"Ascending\":true," +
                "\"Filters\":[{\"Field\":\"SessionSupport\",\"ComparisonType\":\"EnumIs\",\"Value\":\"SingleSession\"}]}}");
            var clients = Items(page).Select(i => i.Element("Fields").Element("ClientName").Value).ToList();
            Assert.NotEmpty(clients);
            // Ascending order by ClientName is checked against ordinal ordering of the returned
            // names, so the sequence must equal its own ordinal sort.
            Assert.Equal(clients.OrderBy(c => c, StringComparer.Ordinal), clients);
            Assert.All(Items(page), i => Assert.Equal("SingleSession", i.Element("Fields").Element("SessionSupport").Value));

            // Carol's connection to W10-PERS-02 (in maintenance in the site data) failed 45 minutes ago.
            string pers02 = "[{\"Field\":\"MachineName\",\"ComparisonType\":\"TextIs\",\"Value\":\"LAB\\\\W10-PERS-02\"}]";
            // The LastHour range together with the machine filter selects the connection to
            // W10-PERS-02. Turning maintenance off for it must show as false on machine suffix
            // 2105.
            this.Result("SetMaintenanceModeOnAllConnections", "{\"inMaintenanceMode\":false,\"siteId\":\"" + SiteId + "\",\"timeRange\":\"LastHour\",\"filters\":" + pers02 + ",\"excludedMachineIds\":[]}");
            Assert.Equal("false", this.Machine("GetMachineDynamicData", "2105").Element("InMaintenanceMode").Value);

            // A bulk maintenance change over the Yesterday range with no filter is expected to be
            // refused with ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("SetMaintenanceModeOnAllConnections", "{\"inMaintenanceMode\":true,\"siteId\":\"" + SiteId + "\",\"timeRange\":\"Yesterday\",\"filters\":[],\"excludedMachineIds\":[]}"));
            // A power operation with an empty machineIds list is expected to be refused with
            // ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("PerformPowerControlOperationOnConnections", "{\"operation\":\"Restart\",\"siteId\":\"" + SiteId + "\",\"machineIds\":[]}"));
        }

        [Fact]
        public void SavedViewsAreCreatedUpdatedAndDeletedAndReadBackAtStart()
        {
            // The GUID in the "N" format adds 32 hex digits without hyphens, so this view's name
            // cannot clash with views left by other tests.
            string name = "Desktops " + Guid.NewGuid().ToString("N");
            XElement created = this.Result("CreateMachinesViewDefinition", "{\"viewDefinition\":{\"Name\":\"" + name + "\",\"PageView\":\"VDIMachines\",\"SortField\":\"MachineName\",\"Ascending\":true,\"VisibleFields\":[\"MachineName\"]," +
                "\"Filters\":[{\"Field\":\"PowerState\",\"ComparisonType\":\"EnumIs\",\"Value\":\"On\"}]}}");
            // The id assigned at creation is the key for the update, the delete and every
            // read-back below.
            string id = created.Element("Id").Value;
            // Views reads the saved views from the start-up data, so this checks that a new
            // console start would see the created view.
            Assert.Contains(this.Views("CustomMachinesViews"), v => v.Element("Id").Value == id && v.Element("Name").Value == name);

            // The update sends a whole new definition: a new name, a different sort field and
            // order, and no filters.
            this.Result("UpdateMachinesViewDefinition", "{\"viewDefinition\":{\"Id\":\"" + id + "\",\"Name\":\"" + name + " 2\",\"PageView\":\"VDIMachines\",\"SortField\":\"PowerState\",\"Ascending\":false,\"VisibleFields\":[\"MachineName\"],\"Filters\":[]}}");
            XElement updated = this.Views("CustomMachinesViews").Single(v => v.Element("Id").Value == id);
            Assert.Equal(name + " 2", updated.Element("Name").Value);
            Assert.Equal("PowerState", updated.Element("SortField").Value);

            this.Result("DeleteMachinesViewDefinition", "{\"viewDefinitionId\":\"" + id + "\"}");
            Assert.DoesNotContain(this.Views("CustomMachinesViews"), v => v.Element("Id").Value == id);
            // Deleting the same id a second time is expected to give ErrorCode 110.
            Assert.Contains("\"ErrorCode\":110", this.Call("DeleteMachinesViewDefinition", "{\"viewDefinitionId\":\"" + id + "\"}"));

            XElement connections = this.Result("CreateConnectionsViewDefinition", "{\"viewDefinition\":{\"Name\":\"" + name + "\",\"PageView\":\"Connections\",\"TimeRange\":\"Last24Hours\",\"SortField\":\"ClientName\",\"Ascending\":true,\"VisibleFields\":[\"ClientName\"],\"Filters\":[]}}");
            // The connections view keeps its TimeRange, which is read back from the start-up data
            // under CustomConnectionsViews.
            Assert.Equal("Last24Hours", this.Views("CustomConnectionsViews").Single(v => v.Element("Id").Value == connections.Element("Id").Value).Element("TimeRange").Value);
            this.Result("DeleteConnectionsViewDefinition", "{\"viewDefinitionId\":\"" + connections.Element("Id").Value + "\"}");
            // Updating a view id that does not exist is expected to give ErrorCode 110.
            Assert.Contains("\"ErrorCode\":110", this.Call("UpdateSessionsViewDefinition", "{\"viewDefinition\":{\"Id\":\"no-such-view\",\"Name\":\"x\",\"PageView\":\"Sessions\",\"SortField\":\"StartTime\",\"Ascending\":true,\"VisibleFields\":[],\"Filters\":[]}}"));
        }

        [Fact]
        public void HistoricalListsAreFilteredSortedAndPagedOverATimeRange()
        {
            // The end is now in milliseconds since the Unix epoch, plus one minute, so records up
            // to the present fall inside the range. The start lies five days before the end: 5 ×
            // 24 × 3600 × 1000 = 432,000,000 ms, computed as long through the 5L.
            long end = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds + 60000, start = end - 5L * 24 * 3600 * 1000;
            // This shared fragment of site and time range is spliced into each historical
            // searchConfig.
            string range = "\"SiteId\":\"" + SiteId + "\",\"StartTime\":" + start + ",\"EndTime\":" + end;

            // The search is limited to one user id and sorted by duration ascending. Offset 1
            // skips the shortest session, and limit 2 returns the next two sessions.
            XElement bob = this.Result("SearchHistoricalSessions", "{\"searchConfig\":{" + range + ",\"AssociatedUserId\":\"S-1-5-21-1004336348-1177238915-682003330-1202\",\"Offset\":1,\"Limit\":2,\"SortField\":\"SessionDurationInMin\",\"Ascending\":true}}");
            var durations = Items(bob).Select(i => int.Parse(i.Element("SessionDurationInMin").Value)).ToList();
            Assert.Equal(2, durations.Count);
            // The two durations returned must be in ascending order.
            Assert.True(durations[0] <= durations[1]);
            Assert.All(Items(bob), i => Assert.Equal("LAB\\bob", i.Element("AssociatedUserName").Value));

            XElement failures = this.Result("SearchHistoricalConnectionFailures", "{\"searchConfig\":{" + range + ",\"Offset\":0,\"Limit\":10,\"SortField\":\"FailureTime\",\"Ascending\":false,\"FailureType\":\"ClientConnectionFailures\",\"MachineType\":\"VDI\"}}");
            // TotalLength equal to the number of items means every matching failure fit within the
            // limit of 10.
            Assert.Equal(Items(failures).Count().ToString(), failures.Element("TotalLength").Value);
            Assert.All(Items(failures), i => Assert.Equal("ClientConnectionFailures", i.Element("FailureType").Value));
            // A null type filter is no filter.
            XElement anyFailure = this.Result("SearchHistoricalConnectionFailures", "{\"searchConfig\":{" + range + ",\"Offset\":0,\"Limit\":10,\"SortField\":\"FailureTime\",\"Ascending\":false,\"FailureType\":null,\"MachineType\":null}}");
            // With both type filters null, failures of more than one type are expected.
            Assert.True(Items(anyFailure).Select(i => i.Element("FailureType").Value).Distinct().Count() > 1);

            XElement vdi = this.Result("SearchHistoricalVDIMachineFailures", "{\"searchConfig\":{" + range + ",\"Offset\":0,\"Limit\":10,\"SortField\":\"MachineName\",\"Ascending\":true,\"FailureType\":\"Unregistered\"}}");
            // Only the unregistered failures are returned, and both are expected in ascending
            // machine-name order.
            Assert.Equal(new[] { "LAB\\W10-PERS-02", "LAB\\W10-POOL-03" }, Items(vdi).Select(i => i.Element("MachineName").Value));

            // The console's MaxLoad is the monitoring service's MaxCapacity, both ways.
            XElement maxLoad = this.Result("SearchHistoricalRDSMachineFailures", "{\"searchConfig\":{" + range + ",\"Offset\":0,\"Limit\":10,\"SortField\":\"FailureTime\",\"Ascending\":true,\"FailureType\":\"MaxLoad\"}}");
            // Single fails if there are no matching failures or more than one.
            Assert.Equal("LAB\\SRV-APP-01", Items(maxLoad).Single().Element("MachineName").Value);
            Assert.Equal("MaxLoad", Items(maxLoad).Single().Element("FailureType").Value);

            // The start and end are swapped here, so the range runs backwards, and the search is
            // expected to be refused with ErrorCode 104.
            Assert.Contains("\"ErrorCode\":104", this.Call("SearchHistoricalSessions", "{\"searchConfig\":{\"SiteId\":\"" + SiteId + "\",\"StartTime\":" + end + ",\"EndTime\":" + start + ",\"Offset\":0,\"Limit\":10,\"SortField\":\"SessionStartTime\",\"Ascending\":true}}"));
        }

        [Fact]
        public void TextFiltersMatchValuesHoldingQuotesAndBackslashesAsWritten()
        {
            // The literal holds one backslash and one double quote: LAB\o"brien.
            const string Value = "LAB\\o\"brien";
            var group = new DesktopGroup { SessionSupport = 1 };
            // The second name doubles the quote. A filter string that lost or doubled the escaping
            // would match the wrong machine or both, and Single would then fail.
            var machines = new[] { new Machine { Name = Value, DesktopGroup = group }, new Machine { Name = "LAB\\o\"\"brien", DesktopGroup = group } }.AsQueryable();
            // Internals.Call invokes the helper's GetFilterString by type and method name. The
            // returned text is a Dynamic LINQ predicate.
            string vdi = Internals.Call<string>("SliceAndDice.VDIViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<VDIMachineField>> { C(VDIMachineField.MachineName, Value) }, 0);
            // Where(string) from System.Linq.Dynamic.Core parses the predicate and runs it over
            // the in-memory machines.
            Assert.Equal(Value, machines.Where(vdi).Single().Name);

            group.SessionSupport = 2;
            string rds = Internals.Call<string>("SliceAndDice.RDSViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<RDSMachineField>> { C(RDSMachineField.MachineName, Value) }, 0);
            Assert.Equal(Value, machines.Where(rds).Single().Name);

            // ToArray fixes the Session objects so that the connections built from them below
            // refer to the same instances.
            var sessions = machines.Select(m => new Session { Machine = m }).ToArray().AsQueryable();
            string session = Internals.Call<string>("SessionViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<SessionField>> { C(SessionField.MachineName, Value) }, 0);
            Assert.Equal(Value, sessions.Where(session).Single().Machine.Name);

            // LogOnStartDate is set to now, so each connection falls within the LastHour range
            // passed to the connection helper.
            var connections = sessions.Select(s => new Connection { ClientName = s.Machine.Name, LogOnStartDate = DateTime.UtcNow, Session = s }).ToArray().AsQueryable();
            string connection = Internals.Call<string>("ConnectionViewDynamicLinqHelper", "GetFilterString", new Collection<SearchCriterion<ConnectionField>> { C(ConnectionField.ClientName, Value) }, HistoricalSearchTimeRange.LastHour, 0);
            Assert.Equal(Value, connections.Where(connection).Single().ClientName);
        }

        /// <summary>
        /// The criterion always uses the TextIs comparison with the given value.
        /// </summary>
        private static SearchCriterion<T> C<T>(T field, string value)
        {
            return new SearchCriterion<T> { Field = field, ComparisonType = FieldComparisonType.TextIs, Value = value };
        }

        /// <summary>A machine of the site, by the last part of its SID, read as its details page reads it.</summary>
        private XElement Machine(string operation, string rid)
        {
            // The machine id is the site's fixed SID prefix followed by the given suffix, for
            // example 2103.
            return this.Result(operation, "{\"siteId\":\"" + SiteId + "\",\"machineId\":\"S-1-5-21-1004336348-1177238915-682003330-" + rid + "\"}");
        }

        private static System.Collections.Generic.IEnumerable<XElement> Items(XElement page)
        {
            // When JSON is read as XML, each array entry becomes an element named item under the
            // array's element.
            return page.Element("Items").Elements("item");
        }

        private System.Collections.Generic.IEnumerable<XElement> Views(string kind)
        {
            // The start-up data lists the user's saved views of each kind under
            // UserPersonalizationData.
            return this.Result("GetInitializationData", "{}").Element("UserPersonalizationData").Element(kind).Elements("item");
        }

        /// <summary>
        /// Calls an operation that must succeed and gives its result as the XML view of the JSON.
        /// </summary>
        private XElement Result(string operation, string body)
        {
            string reply = this.Call(operation, body);
            // Call returns the three-digit status, a space and the body, so Substring(4) leaves
            // only the JSON.
            Assert.StartsWith("200 ", reply);
            // Quotas are set to the maximum so that large replies are not cut off by the reader's
            // default limits.
            using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(reply.Substring(4)), XmlDictionaryReaderQuotas.Max))
            {
                // The JSON root becomes the loaded element, and the reply's "<operation>Result"
                // property becomes its child.
                return XElement.Load(reader).Element(operation + "Result");
            }
        }

        /// <summary>
        /// Posts a wrapped JSON body to the service, logged on, and gives the status code, a space
        /// and the body.
        /// </summary>
        private string Call(string operation, string body)
        {
            // The first call in each test instance logs on. Later calls reuse the cookies.
            if (this.cookies == null)
            {
                this.cookies = this.LogOn("dir-admin", "Adm1n!Lab");
            }

            HttpWebRequest request = this.Request("Service.svc/web/" + operation, "application/json", body);
            // The XSRF-TOKEN cookie issued at log-on is sent back as a header with every service
            // call.
            request.Headers["X-XSRF-TOKEN"] = this.cookies.GetCookies(new Uri(this.site.BaseUrl))["XSRF-TOKEN"].Value;
            return Send(request, body);
        }

        private CookieContainer LogOn(string user, string password)
        {
            // A fresh container is assigned before the log-on page is fetched, so Request attaches
            // it and the page's cookies are captured.
            this.cookies = new CookieContainer();
            string page = Send(this.Request("LogOn.aspx", null, null), null);
            // The regex takes the value attribute of the hidden input with the given id. The value
            // is HTML-decoded, then URL-escaped for the form body. If the input is missing, the
            // result is an empty string.
            Func<string, string> hidden = name => Uri.EscapeDataString(WebUtility.HtmlDecode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value));
            // The password is URL-escaped but the user name is not.
            string form = "__VIEWSTATE=" + hidden("__VIEWSTATE") + "&__EVENTVALIDATION=" + hidden("__EVENTVALIDATION") +
                "&UserName=" + user + "&Password=" + Uri.EscapeDataString(password) + "&Domain=LAB&Submit=Log+On&uDate=0";
            // A 302 reply means the log-on succeeded. Redirects are not followed, so this status
            // stays visible.
            Assert.StartsWith("302 ", Send(this.Request("LogOn.aspx", "application/x-www-form-urlencoded", form), form));
            return this.cookies;
        }

        private HttpWebRequest Request(string path, string contentType, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(this.site.BaseUrl + path);
            // The redirect status codes reach the caller instead of being followed.
            request.AllowAutoRedirect = false;
            request.CookieContainer = this.cookies;
            // A null body leaves the request as a GET.
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = contentType;
            }

            return request;
        }

        private static string Send(HttpWebRequest request, string body)
        {
            // The body goes out as UTF-8 before the response is requested.
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                // GetResponse throws a WebException for error statuses.
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                // For an error status, the exception's response is used, so its code and body are
                // returned as text. A failure with no response at all still throws.
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // Example: a successful call returns "200 " followed by the body.
                return (int)response.StatusCode + " " + reader.ReadToEnd();
            }
        }
    }
}
