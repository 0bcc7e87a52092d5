/*
 * Tests the farm jobs through the ConsoleClient of LogOnAndUserJobsTests: the constructor logs on
 * and reads the farm id, and Machine and Session build the farmId, machineId and sessionId fields
 * every request body starts with. Call strips the status prefix, so replies are compared as bare
 * JSON. Several tests change the model by ending processes or disconnecting and logging off
 * sessions, and each later assertion in such a test depends on the earlier step. The second class
 * logs on as the view-only account under its own fixture and checks that no action is offered or
 * carried out.
 */
namespace Obrotro.Dmc.Tests.Jobs
{
    using System.Text.RegularExpressions;
    using Obrotro.Dmc.Tests.Site;
    using Xunit;

    /// <summary>
    /// A farm's server details, session details, task manager and session control, through the
    /// started site logged on as the full administrator, over the farm SDK stand-in's model and its
    /// servers' WMI over WinRM (stubs/FarmModel.xml): on XASRV01 alice's session 2, bob's 3 and
    /// carol's disconnected 4; on XASRV02 dave's session 2 and alice's 5; XASRV03 is offline.
    /// </summary>
    // Its own started site: the jobs of other classes change the stand-ins' models.
    public class FarmJobsTests : IClassFixture<SiteFixture>
    {
        /// <summary>
        /// The SID whose resource list holds the farm id; it is also the user of session 5 on
        /// XASRV02 for the personalization data.
        /// </summary>
        private const string Alice = "S-1-5-21-1004336348-1177238915-682003330-1201";

        private readonly LogOnAndUserJobsTests.ConsoleClient console;

        private readonly string farmId;

        public FarmJobsTests(SiteFixture site)
        {
            // A new client for each test, since xunit builds the class per test, so the log-on and
            // farm lookup run before every test.
            this.console = new LogOnAndUserJobsTests.ConsoleClient(site.BaseUrl);
            Assert.StartsWith("302 ", this.console.LogOn("dir-admin", "Adm1n!Lab"));
            // The farm id changes at each log-on, so it is read after this client's log-on and is
            // used only with this client.
            this.farmId = FarmIdOf(this.console);
        }

        [Fact]
        public void ServerDetailsComeFromTheFarmTheDirectoryAndTheServersWmi()
        {
            string server = this.Call("GetIMAMachineCompleteData", "{" + this.Machine("XASRV01") + "}");
            Assert.Contains("\"FarmName\":\"LABFARM\"", server);
            Assert.Contains("\"HotfixesInstalled\":[\"XA650W2K8R2X64001\",\"XA650R02W2K8R064\"]", server);
            Assert.Contains("\"OSType\":\"Windows Server 2008 R2 x64 Service Pack 1\"", server);
            Assert.Contains("\"OrganizationalUnit\":\"CN=XASRV01,OU=Office,OU=Farm Servers,DC=lab,DC=local\"", server);

            // The load evaluator's load arrives in hundredths.
            Assert.Contains("\"TotalLoad\":15", this.Call("GetIMAMachineDynamicData", "{" + this.Machine("XASRV01") + "}"));
            string hardware = this.Call("GetIMAMachineHardwareData", "{" + this.Machine("XASRV02") + "}");
            // Cpu and Memory come back as strings, the memory with its unit, while DiskQueueLength
            // is a number.
            Assert.Contains("\"Cpu\":\"8\"", hardware);
            Assert.Contains("\"Memory\":\"32768 MB\"", hardware);
            Assert.Contains("\"DiskQueueLength\":3", this.Call("GetIMAMachineHardwareDynamicData", "{" + this.Machine("XASRV02") + "}"));
        }

        [Fact]
        public void SessionDetailsComeFromTheFarmAndTheServersWmi()
        {
            string session = this.Call("GetIMASessionData", "{" + this.Session("XASRV01", "2") + "}");
            // The backslash in the name is escaped in JSON, so the C# literal holds two backslash
            // characters for one in the name.
            Assert.Contains("\"UserName\":\"LAB\\\\alice\"", session);
            Assert.Contains("\"ShadowAuthorized\":true", session);

            // The farm's policies filtered to the server and to the session's user.
            string policies = this.Call("GetIMAPolicies", "{" + this.Session("XASRV01", "2") + "}");
            // The slash in the policy name is escaped as \/ in the reply; the same policy is
            // filtered out for session 4 on that server, which has another user.
            Assert.Contains("\"ClipboardRedirection\\/Finance users\"", policies);
            Assert.DoesNotContain("Finance users", this.Call("GetIMAPolicies", "{" + this.Session("XASRV01", "4") + "}"));
            Assert.Contains("\"Latency\":48", this.Call("GetIMALatency", "{" + this.Session("XASRV01", "2") + "}"));
            // Personalization is asked for with the user's SID together with that user's session
            // on the second server.
            Assert.Contains("\"ProfileLoadTimeInSec\":6", this.Call("GetIMASessionPersonalizationData", "{\"userId\":\"" + Alice + "\"," + this.Session("XASRV02", "5") + "}"));

            // A disconnected session offers log-off but no shadowing.
            Assert.Contains("\"LogOffEnabled\":true,\"MachineId\":\"XASRV01\",\"SessionId\":\"4\",\"ShadowEnabled\":false", this.Call("GetIMASessionActionAvailabilityData", "{" + this.Session("XASRV01", "4") + "}"));
            string actions = this.Call("GetIMASessionActionAuthorizationAndAvailabilityData", "{" + this.Session("XASRV01", "2") + "}");
            // Connected session 2 is offered both shadowing and disconnect.
            Assert.Contains("\"ShadowEnabled\":true", actions);
            Assert.Contains("\"Disconnect\":true", actions);
            Assert.Contains("\"EndApplicationAuthorized\":true,\"EndProcessAuthorized\":true", this.Call("GetIMASessionTaskManagerActionAuthorizationData", "{" + this.Session("XASRV01", "2") + "}"));
        }

        [Fact]
        public void TaskManagerListsAndEndsTheSessionsApplicationsAndProcesses()
        {
            string applications = this.Call("GetRunningIMAApplicationsData", "{" + this.Session("XASRV01", "2") + ",\"detailed\":true}");
            Assert.Contains("\"Id\":\"131330\",\"Name\":\"Calculator\"", applications);
            // Icons come back as byte arrays written as JSON number lists; only their first four
            // bytes are asserted.
            Assert.StartsWith("{\"GetIMATaskManagerIconResult\":[0,0,1,0,", this.Call("GetIMATaskManagerIcon", "{" + this.Session("XASRV01", "2") + ",\"applicationId\":\"131330\"}"));
            Assert.StartsWith("{\"GetIMAApplicationIconResult\":[0,0,1,0,", this.Call("GetIMAApplicationIcon", "{\"farmId\":\"" + this.farmId + "\",\"browserName\":\"Word\"}"));

            // Ending a process closes its windows; ending a window ends its process.
            this.Call("EndIMAProcess", "{" + this.Session("XASRV01", "2") + ",\"processId\":\"4388\",\"processName\":\"calc.exe\"}");
            this.Call("EndIMAApplication", "{" + this.Session("XASRV01", "3") + ",\"applicationId\":\"197378\",\"applicationName\":\"Intranet - Internet Explorer\"}");

            // Both ends are checked afterwards: calc.exe is gone from session 2 while notepad.exe
            // stays, and the browser process is gone from session 3.
            string processes = this.Call("GetRunningIMAProcessesData", "{" + this.Session("XASRV01", "2") + "}");
            Assert.Contains("\"ImageName\":\"notepad.exe\"", processes);
            Assert.DoesNotContain("calc.exe", processes);
            Assert.DoesNotContain("iexplore.exe", this.Call("GetRunningIMAProcessesData", "{" + this.Session("XASRV01", "3") + "}"));
        }

        [Fact]
        public void SessionControlChangesTheSessionsAndShadowingHandsOutTheTicket()
        {
            // The operation name is accepted in lower case here; the read-only test sends
            // Disconnect.
            this.Call("PerformSessionControlOperationOnIMASession", "{\"operation\":\"disconnect\"," + this.Session("XASRV01", "3") + "}");
            Assert.Contains("\"SessionState\":\"Disconnected\"", this.Call("GetIMASessionData", "{" + this.Session("XASRV01", "3") + "}"));

            // A logged-off session is no longer found.
            this.Call("PerformSessionControlOperationOnIMASession", "{\"operation\":\"LogOff\"," + this.Session("XASRV02", "2") + "}");
            Assert.Contains("\"ErrorCode\":110", this.Call("GetIMASessionData", "{" + this.Session("XASRV02", "2") + "}"));

            // A successful message send answers with an empty JSON object.
            Assert.Equal("{}", this.Call("SendMessageToIMASession", "{\"subject\":\"Notice\",\"message\":\"Save your work\"," + this.Session("XASRV01", "2") + "}"));

            // The shadow link names the cached ticket, which the download page hands out.
            string link = Regex.Match(this.Call("ShadowIMASession", "{" + this.Session("XASRV01", "2") + "}"), "\"ShadowIMASessionResult\":\"([^\"]*)\"").Groups[1].Value.Replace("\\/", "/");
            Assert.StartsWith("exportfile/exportfile.aspx?id=", link);
            string ticket = this.console.Send(link, null, null);
            Assert.Contains("USERNAME=\"LAB\\alice\"", ticket);
            Assert.Contains("127.0.0.1:3389", ticket);
        }

        [Fact]
        public void FarmJobsRefuseWhatTheirCodeChecks()
        {
            // 110 marks something that is not found: an unknown server, session or farm id.
            Assert.Contains("\"ErrorCode\":110", this.Call("GetIMAMachineCompleteData", "{" + this.Machine("NOSUCH") + "}"));
            Assert.Contains("\"ErrorCode\":110", this.Call("GetIMASessionData", "{" + this.Session("XASRV01", "99") + "}"));
            Assert.Contains("\"ErrorCode\":110", this.Call("GetIMASessionData", "{\"farmId\":\"nosuchfarm\",\"machineId\":\"XASRV01\",\"sessionId\":\"2\"}"));
            // 104 marks a malformed request: a non-numeric session id, an unknown operation or an
            // empty message.
            Assert.Contains("\"ErrorCode\":104", this.Call("GetIMAPolicies", "{" + this.Session("XASRV01", "two") + "}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("PerformSessionControlOperationOnIMASession", "{\"operation\":\"Restart\"," + this.Session("XASRV01", "2") + "}"));
            Assert.Contains("\"ErrorCode\":104", this.Call("SendMessageToIMASession", "{\"subject\":\"Notice\",\"message\":\"\"," + this.Session("XASRV01", "2") + "}"));

            // The offline server's WMI cannot be reached.
            Assert.Contains("\"ErrorCode\":106", this.Call("GetIMAMachineHardwareData", "{" + this.Machine("XASRV03") + "}"));
            // An unknown application's icon is null in the result rather than an error.
            Assert.Equal("{\"GetIMAApplicationIconResult\":null}", this.Call("GetIMAApplicationIcon", "{\"farmId\":\"" + this.farmId + "\",\"browserName\":\"NoSuchApp\"}"));
        }

        /// <summary>The farm's id, new at each log-on, from the farm sessions among alice's resources.</summary>
        internal static string FarmIdOf(LogOnAndUserJobsTests.ConsoleClient client)
        {
            // Takes the first FarmId in the resource list; a failed match gives an empty string,
            // which NotEmpty rejects.
            string farmId = Regex.Match(client.LoadUserVirtualResources(Alice), "\"FarmId\":\"([^\"]+)\"").Groups[1].Value;
            Assert.NotEmpty(farmId);
            return farmId;
        }

        private string Machine(string server)
        {
            // Returns fields without braces, so callers can add other fields before or after them.
            return "\"farmId\":\"" + this.farmId + "\",\"machineId\":\"" + server + "\"";
        }

        private string Session(string server, string sessionId)
        {
            return this.Machine(server) + ",\"sessionId\":\"" + sessionId + "\"";
        }

        private string Call(string operation, string body)
        {
            string reply = this.console.Call(operation, body);
            // Drops everything up to the first space, the status code in front of the reply; with
            // no space, IndexOf gives -1 and the whole reply is kept.
            return reply.Substring(reply.IndexOf(' ') + 1);
        }
    }

    /// <summary>
    /// The farm's view-only administrator (the stand-ins answer as LAB\helpdesk): no action is
    /// offered, and the farm refuses one asked for all the same.
    /// </summary>
    public class FarmReadOnlyAdministratorTests : IClassFixture<ReadOnlySiteFixture>
    {
        private readonly ReadOnlySiteFixture site;

        public FarmReadOnlyAdministratorTests(ReadOnlySiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void ViewOnlyFarmAdministratorIsOfferedNoActionAndIsRefusedOne()
        {
            LogOnAndUserJobsTests.ConsoleClient helpdesk = new LogOnAndUserJobsTests.ConsoleClient(this.site.BaseUrl);
            Assert.StartsWith("302 ", helpdesk.LogOn("helpdesk", "H3lpdesk!Lab"));
            string session = "\"farmId\":\"" + FarmJobsTests.FarmIdOf(helpdesk) + "\",\"machineId\":\"XASRV01\",\"sessionId\":\"2\"";

            string data = helpdesk.Call("GetIMASessionData", "{" + session + "}");
            Assert.Contains("\"SendingMessageAuthorized\":false", data);
            Assert.Contains("\"ShadowAuthorized\":false", data);
            Assert.Contains("\"DisconnectAuthorized\":false", data);
            // The authorization map holds only its type name, so no action is listed at all.
            Assert.Contains("\"ActionAuthorizationData\":{\"__type\":\"MapOfAuthorizableIMAActionbooleanoeeOXEog:#Obrotro.Dmc.WebService\"}", helpdesk.Call("GetIMASessionActionAuthorizationAndAvailabilityData", "{" + session + "}"));
            Assert.Contains("\"EndApplicationAuthorized\":false,\"EndProcessAuthorized\":false", helpdesk.Call("GetIMASessionTaskManagerActionAuthorizationData", "{" + session + "}"));

            helpdesk.Call("PerformSessionControlOperationOnIMASession", "{\"operation\":\"Disconnect\"," + session + "}");
            // The disconnect was sent, yet the session is still Active: the farm refused it even
            // though the service passed the call on.
            Assert.Contains("\"SessionState\":\"Active\"", helpdesk.Call("GetIMASessionData", "{" + session + "}"));
        }
    }
}
