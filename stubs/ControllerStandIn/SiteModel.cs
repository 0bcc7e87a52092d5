// Stands in for the delivery controller's site database: the site model every service of the
// controller stand-in answers from and changes (machines, sessions, users, delivery groups,
// catalogs, applications, icons, hypervisor connection and alerts, administrators and rights,
// configuration log, and the monitoring history: past sessions, log-ons, failures, load, hotfixes),
// read from stubs/ControllerSite.xml. Times in the file are minutes before the
// program's start. The AD, WinRM and monitoring stand-ins read the same classes.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The site: its identity, licensing settings, services and everything it holds. It is an unlicensed
    /// site: its edition, features and licensing state are not part of the file (see Services.GetSite).
    /// </summary>
    [XmlRoot("Site")]
    public class SiteModel
    {
        [XmlAttribute] public string Name { get; set; }
        /// <summary>The site id: the configuration service's ServiceGroupUid.</summary>
        [XmlAttribute] public Guid SiteGuid { get; set; }
        [XmlAttribute] public Guid BrokerServiceGroupGuid { get; set; }
        [XmlAttribute] public string Domain { get; set; }
        [XmlAttribute] public string ProductCode { get; set; }
        [XmlAttribute] public string LicensingModel { get; set; }
        [XmlAttribute] public string LicensingBurnIn { get; set; }
        [XmlAttribute] public int LicensingAlertThreshold { get; set; }
        [XmlAttribute] public int DesktopGroupIconUid { get; set; }
        [XmlAttribute] public string LoggingState { get; set; }
        [XmlAttribute] public string LoggingLocale { get; set; }

        public Controller Controller { get; set; }
        [XmlArrayItem("Service")] public List<SiteService> Services { get; set; } = new List<SiteService>();
        [XmlArrayItem("Scope")] public List<Scope> Scopes { get; set; } = new List<Scope>();
        [XmlArrayItem("Role")] public List<Role> Roles { get; set; } = new List<Role>();
        [XmlArrayItem("Administrator")] public List<Administrator> Administrators { get; set; } = new List<Administrator>();
        [XmlArrayItem("Group")] public List<Group> Groups { get; set; } = new List<Group>();
        [XmlArrayItem("User")] public List<User> Users { get; set; } = new List<User>();
        [XmlArrayItem("HypervisorConnection")] public List<HypervisorConnection> HypervisorConnections { get; set; } = new List<HypervisorConnection>();
        [XmlArrayItem("HypervisorAlert")] public List<HypervisorAlert> HypervisorAlerts { get; set; } = new List<HypervisorAlert>();
        [XmlArrayItem("Catalog")] public List<Catalog> Catalogs { get; set; } = new List<Catalog>();
        [XmlArrayItem("DeliveryGroup")] public List<DeliveryGroup> DeliveryGroups { get; set; } = new List<DeliveryGroup>();
        [XmlArrayItem("Icon")] public List<Icon> Icons { get; set; } = new List<Icon>();
        [XmlArrayItem("Application")] public List<Application> Applications { get; set; } = new List<Application>();
        [XmlArrayItem("Machine")] public List<Machine> Machines { get; set; } = new List<Machine>();
        [XmlArrayItem("Session")] public List<Session> Sessions { get; set; } = new List<Session>();
        [XmlArrayItem("Operation")] public List<LoggedOperation> ConfigurationLog { get; set; } = new List<LoggedOperation>();
        /// <summary>What the monitoring service recorded over the last days.</summary>
        public MonitoringHistory History { get; set; } = new MonitoringHistory();

        /// <summary>The moment the model was loaded: the origin of every "minutes ago" in the file.</summary>
        [XmlIgnore] public DateTime LoadedAt { get; private set; }
        /// <summary>Commands queued for machines (profile resets), in the order received.</summary>
        [XmlIgnore] public List<MachineCommand> MachineCommands { get; private set; }
        /// <summary>Messages sent to sessions.</summary>
        [XmlIgnore] public List<SessionMessage> Messages { get; private set; }
        /// <summary>Power actions asked for.</summary>
        [XmlIgnore] public List<PowerAction> PowerActions { get; private set; }

        /// <summary>
        /// Reads the model from its data file.
        /// </summary>
        public static SiteModel Load(string path)
        {
            SiteModel model;
            using (var stream = File.OpenRead(path))
            {
                model = (SiteModel)new XmlSerializer(typeof(SiteModel)).Deserialize(stream);
            }

            model.LoadedAt = DateTime.UtcNow;
            model.MachineCommands = new List<MachineCommand>();
            model.Messages = new List<SessionMessage>();
            model.PowerActions = new List<PowerAction>();
            foreach (var operation in model.ConfigurationLog)
            {
                operation.StartTime = model.MinutesAgo(operation.StartedMinutesAgo);
                operation.EndTime = operation.StartTime.Value.AddSeconds(20);
            }

            return model;
        }

        /// <summary>The UTC time a given number of minutes before the model was loaded.</summary>
        public DateTime MinutesAgo(double minutes)
        {
            return this.LoadedAt.AddMinutes(-minutes);
        }

        public Machine FindMachine(int uid)
        {
            return this.Machines.FirstOrDefault(m => m.Uid == uid);
        }

        public Session FindSession(Guid key)
        {
            return this.Sessions.FirstOrDefault(s => s.SessionKey == key);
        }

        public User FindUser(string sid)
        {
            return this.Users.FirstOrDefault(u => string.Equals(u.Sid, sid, StringComparison.OrdinalIgnoreCase));
        }

        public DeliveryGroup FindDeliveryGroup(int uid)
        {
            return this.DeliveryGroups.FirstOrDefault(g => g.Uid == uid);
        }

        public Catalog FindCatalog(int uid)
        {
            return this.Catalogs.FirstOrDefault(c => c.Uid == uid);
        }

        public HypervisorConnection FindHypervisorConnection(int uid)
        {
            return this.HypervisorConnections.FirstOrDefault(h => h.Uid == uid);
        }

        /// <summary>The SIDs a user counts as: the user's own and those of its groups.</summary>
        public IEnumerable<string> IdentitiesOf(string userSid)
        {
            var user = this.FindUser(userSid);
            return new[] { userSid }.Concat(user == null ? Enumerable.Empty<string>() : user.MemberOf);
        }

        /// <summary>
        /// The scopes on which an administrator may perform an operation: those of the
        /// administrator's rights whose role has a permission matching the operation.
        /// </summary>
        public IEnumerable<Scope> ScopesAdmitting(Administrator administrator, string operation)
        {
            if (administrator == null || !administrator.Enabled)
            {
                return Enumerable.Empty<Scope>();
            }

            return administrator.Rights
                .Where(r => this.Roles.Any(role => role.Name == r.Role && role.Permissions.Any(p => Wildcard.Matches(p, operation))))
                .SelectMany(r => this.Scopes.Where(s => s.Name == r.Scope))
                .Distinct();
        }

        public Administrator FindAdministrator(string nameOrSid)
        {
            return this.Administrators.FirstOrDefault(a =>
                string.Equals(a.Sid, nameOrSid, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(a.Name, nameOrSid, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(a.Name.Split('\\').Last(), nameOrSid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Ends a session: it leaves the site, and its processes and windows leave its machine.
        /// </summary>
        public void EndSession(Session session)
        {
            this.Sessions.Remove(session);
            var machine = this.FindMachine(session.MachineUid);
            if (machine != null)
            {
                machine.Processes.RemoveAll(p => p.WindowsSessionId == session.WindowsSessionId);
                machine.RunningApplications.RemoveAll(a => a.WindowsSessionId == session.WindowsSessionId);
            }
        }
    }

    /// <summary>The delivery controller itself.</summary>
    public class Controller
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public string DnsName { get; set; }
        [XmlAttribute] public string MachineName { get; set; }
        [XmlAttribute] public string Sid { get; set; }
        [XmlAttribute] public string Version { get; set; }
        [XmlAttribute] public string OSType { get; set; }
        [XmlAttribute] public string OSVersion { get; set; }
        [XmlAttribute] public string State { get; set; }
        [XmlAttribute] public double StartedMinutesAgo { get; set; }
    }

    /// <summary>A service of the controller: its type (as registered with the configuration service) and status.</summary>
    public class SiteService
    {
        /// <summary>Config, Broker, Admin, Log, Hyp, Prov, Acct or Monitor.</summary>
        [XmlAttribute] public string Type { get; set; }
        /// <summary>The status the service reports (a ServiceStatus name, e.g. OK).</summary>
        [XmlAttribute] public string Status { get; set; }
        /// <summary>The SDK version it registers with.</summary>
        [XmlAttribute] public int Version { get; set; }
    }

    /// <summary>A scope of delegated administration.</summary>
    public class Scope
    {
        [XmlAttribute] public Guid Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    /// <summary>A role: the operations (patterns with *) it permits.</summary>
    public class Role
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlArrayItem("Permission")] public List<string> Permissions { get; set; } = new List<string>();
    }

    /// <summary>An administrator and its rights (role on scope).</summary>
    public class Administrator
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Sid { get; set; }
        [XmlAttribute] public bool Enabled { get; set; }
        [XmlArrayItem("Right")] public List<Right> Rights { get; set; } = new List<Right>();
    }

    public class Right
    {
        [XmlAttribute] public string Role { get; set; }
        /// <summary>A scope name, or All.</summary>
        [XmlAttribute] public string Scope { get; set; }
    }

    /// <summary>A domain group.</summary>
    public class Group
    {
        [XmlAttribute] public string Sid { get; set; }
        [XmlAttribute] public string Name { get; set; }
    }

    /// <summary>A domain user.</summary>
    public class User
    {
        [XmlAttribute] public string Sid { get; set; }
        /// <summary>DOMAIN\name.</summary>
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string FullName { get; set; }
        [XmlAttribute] public string Upn { get; set; }
        [XmlAttribute] public string Email { get; set; }
        [XmlAttribute] public string Password { get; set; }
        [XmlArrayItem("Sid")] public List<string> MemberOf { get; set; } = new List<string>();
    }

    public class HypervisorConnection
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public Guid HypUid { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string State { get; set; }
        [XmlAttribute] public bool IsReady { get; set; }
        [XmlArrayItem("Capability")] public List<string> Capabilities { get; set; } = new List<string>();
    }

    /// <summary>An alert a hypervisor host raised.</summary>
    public class HypervisorAlert
    {
        [XmlAttribute] public long Uid { get; set; }
        [XmlAttribute] public int HypervisorConnectionUid { get; set; }
        [XmlAttribute] public string HostingServerName { get; set; }
        /// <summary>Cpu, Memory, Network or Disk.</summary>
        [XmlAttribute] public string Metric { get; set; }
        /// <summary>Red or Yellow.</summary>
        [XmlAttribute] public string Severity { get; set; }
        [XmlAttribute] public double MinutesAgo { get; set; }
        [XmlAttribute] public double TriggerLevel { get; set; }
        [XmlAttribute] public double TriggerValue { get; set; }
        [XmlAttribute] public int TriggerIntervalSeconds { get; set; }
        [XmlAttribute] public int TriggerPeriodSeconds { get; set; }
    }

    /// <summary>A machine catalog.</summary>
    public class Catalog
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public Guid Uuid { get; set; }
        [XmlAttribute] public string Name { get; set; }
        /// <summary>Static or Random.</summary>
        [XmlAttribute] public string AllocationType { get; set; }
        /// <summary>MCS, PVS or Manual.</summary>
        [XmlAttribute] public string ProvisioningType { get; set; }
        /// <summary>OnLocal, Discard or OnPvd.</summary>
        [XmlAttribute] public string PersistUserChanges { get; set; }
        /// <summary>SingleSession (desktop OS) or MultiSession (server OS).</summary>
        [XmlAttribute] public string SessionSupport { get; set; }
        [XmlAttribute] public bool IsRemotePC { get; set; }
        [XmlAttribute] public bool MachinesArePhysical { get; set; }
        [XmlAttribute] public int HypervisorConnectionUid { get; set; }
        [XmlAttribute] public string Scope { get; set; }
    }

    /// <summary>A delivery group and the users and groups entitled to it.</summary>
    public class DeliveryGroup
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public Guid Uuid { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string PublishedName { get; set; }
        [XmlAttribute] public string Description { get; set; }
        [XmlAttribute] public string SessionSupport { get; set; }
        /// <summary>Private or Shared.</summary>
        [XmlAttribute] public string DesktopKind { get; set; }
        /// <summary>DesktopsOnly, AppsOnly or DesktopsAndApps.</summary>
        [XmlAttribute] public string DeliveryType { get; set; }
        [XmlAttribute] public int IconUid { get; set; }
        [XmlAttribute] public bool Enabled { get; set; }
        [XmlAttribute] public bool IsRemotePC { get; set; }
        [XmlAttribute] public bool InMaintenanceMode { get; set; }
        [XmlAttribute] public string TimeZone { get; set; }
        [XmlAttribute] public string Scope { get; set; }
        [XmlArrayItem("Sid")] public List<string> EntitledSids { get; set; } = new List<string>();
    }

    /// <summary>An icon (base64 image data).</summary>
    public class Icon
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlText] public string Data { get; set; }
    }

    /// <summary>A published application.</summary>
    public class Application
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public Guid Uuid { get; set; }
        /// <summary>The administrative name (folder\name).</summary>
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string ApplicationName { get; set; }
        [XmlAttribute] public string PublishedName { get; set; }
        [XmlAttribute] public string AdminFolderName { get; set; }
        [XmlAttribute] public string BrowserName { get; set; }
        [XmlAttribute] public string CommandLineExecutable { get; set; }
        [XmlAttribute] public string Description { get; set; }
        [XmlAttribute] public int IconUid { get; set; }
        [XmlAttribute] public bool Enabled { get; set; }
        [XmlArrayItem("Uid")] public List<int> DeliveryGroupUids { get; set; } = new List<int>();
    }

    /// <summary>
    /// A machine (VDA) of the site: its broker state and its own state, which the machine
    /// commands ("DirectorPlugin", "WmiProxy") and WinRM read.
    /// </summary>
    public class Machine
    {
        [XmlAttribute] public int Uid { get; set; }
        [XmlAttribute] public Guid Uuid { get; set; }
        [XmlAttribute] public string Sid { get; set; }
        /// <summary>DOMAIN\NAME.</summary>
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string DnsName { get; set; }
        [XmlAttribute] public string IPAddress { get; set; }
        [XmlAttribute] public int CatalogUid { get; set; }
        /// <summary>0 when the machine is in no delivery group.</summary>
        [XmlAttribute] public int DeliveryGroupUid { get; set; }
        [XmlAttribute] public string OSType { get; set; }
        [XmlAttribute] public string OSVersion { get; set; }
        [XmlAttribute] public string AgentVersion { get; set; }
        [XmlAttribute] public string HostedMachineName { get; set; }
        [XmlAttribute] public string HostingServerName { get; set; }
        /// <summary>A broker PowerState name (On, Off, Suspended, ...).</summary>
        [XmlAttribute] public string PowerState { get; set; }
        /// <summary>Registered, Unregistered, Initializing or AgentError.</summary>
        [XmlAttribute] public string RegistrationState { get; set; }
        [XmlAttribute] public bool InMaintenanceMode { get; set; }
        [XmlAttribute] public int LoadIndex { get; set; }
        [XmlAttribute] public bool IsPhysical { get; set; }
        [XmlAttribute] public string FunctionalLevel { get; set; }
        [XmlAttribute] public string LastDeregistrationReason { get; set; }
        [XmlAttribute] public double LastDeregistrationMinutesAgo { get; set; }
        [XmlArrayItem("Sid")] public List<string> AssignedUserSids { get; set; } = new List<string>();

        // The machine's own state.
        [XmlAttribute] public int CpuPercent { get; set; }
        [XmlAttribute] public int MemoryPercent { get; set; }
        [XmlAttribute] public double DiskTransfersPerSecond { get; set; }
        [XmlAttribute] public int DiskQueueLength { get; set; }
        [XmlArrayItem("Process")] public List<Process> Processes { get; set; } = new List<Process>();
        [XmlArrayItem("Window")] public List<RunningApplication> RunningApplications { get; set; } = new List<RunningApplication>();
        /// <summary>WMI instances, by class, that the "WmiProxy" commands and WinRM enumerate.</summary>
        [XmlArrayItem("Instance")] public List<WmiInstance> Wmi { get; set; } = new List<WmiInstance>();
    }

    /// <summary>A process running on a machine, in a Windows session.</summary>
    public class Process
    {
        [XmlAttribute] public int Id { get; set; }
        [XmlAttribute] public int WindowsSessionId { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string UserName { get; set; }
        [XmlAttribute] public int MemoryKB { get; set; }
        [XmlAttribute] public int CpuPercent { get; set; }
    }

    /// <summary>A top-level window (an application in the task manager) of a Windows session.</summary>
    public class RunningApplication
    {
        [XmlAttribute] public long WindowHandle { get; set; }
        [XmlAttribute] public int WindowsSessionId { get; set; }
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public int ProcessId { get; set; }
        /// <summary>True when the window responds.</summary>
        [XmlAttribute] public bool Responding { get; set; }
        /// <summary>Local, Hosted or AppV.</summary>
        [XmlAttribute] public string Type { get; set; }
        /// <summary>The window's icon (an Icon's Uid).</summary>
        [XmlAttribute] public int IconUid { get; set; }
    }

    /// <summary>One WMI object of a machine: its class and property values.</summary>
    public class WmiInstance
    {
        [XmlAttribute] public string Namespace { get; set; }
        [XmlAttribute] public string Class { get; set; }
        [XmlElement("Property")] public List<WmiProperty> Properties { get; set; } = new List<WmiProperty>();
    }

    public class WmiProperty
    {
        [XmlAttribute] public string Name { get; set; }
        /// <summary>A CIM type name: string (default), uint32, uint64, sint32, boolean, datetime, real64.</summary>
        [XmlAttribute] public string Type { get; set; }
        [XmlText] public string Value { get; set; }
    }

    /// <summary>A session of a user on a machine.</summary>
    public class Session
    {
        [XmlAttribute] public long Uid { get; set; }
        [XmlAttribute] public Guid SessionKey { get; set; }
        [XmlAttribute] public int MachineUid { get; set; }
        [XmlAttribute] public string UserSid { get; set; }
        /// <summary>A broker SessionState name (Active, Disconnected, Connected, ...).</summary>
        [XmlAttribute] public string State { get; set; }
        [XmlAttribute] public double StartedMinutesAgo { get; set; }
        [XmlAttribute] public double StateChangedMinutesAgo { get; set; }
        [XmlAttribute] public int WindowsSessionId { get; set; }
        [XmlAttribute] public string ClientName { get; set; }
        [XmlAttribute] public string ClientAddress { get; set; }
        [XmlAttribute] public string ClientVersion { get; set; }
        [XmlAttribute] public string Protocol { get; set; }
        /// <summary>Desktop or Application.</summary>
        [XmlAttribute] public string SessionType { get; set; }
        [XmlAttribute] public string LaunchedViaHostName { get; set; }
        [XmlAttribute] public string ConnectedViaHostName { get; set; }
        [XmlAttribute] public bool SecureIcaActive { get; set; }
        [XmlAttribute] public int IcaLatency { get; set; }
        [XmlAttribute] public string RAConnectionString { get; set; }
        /// <summary>The Uids of the published applications in use.</summary>
        [XmlArrayItem("Uid")] public List<int> ApplicationUids { get; set; } = new List<int>();

        /// <summary>The state change time, once an action has changed it.</summary>
        [XmlIgnore] public DateTime? StateChangeTime { get; set; }
    }

    /// <summary>
    /// The monitoring service's history of the site: the sessions that have ended (the current
    /// ones are the site's Sessions), the log-on of each session, machine failures, load samples and
    /// hotfix changes. Application usage is read off the sessions' applications.
    /// </summary>
    public class MonitoringHistory
    {
        [XmlArrayItem("Session")] public List<PastSession> Sessions { get; set; } = new List<PastSession>();
        [XmlArrayItem("LogOn")] public List<LogOnRecord> LogOns { get; set; } = new List<LogOnRecord>();
        [XmlArrayItem("Failure")] public List<MachineFailureRecord> MachineFailures { get; set; } = new List<MachineFailureRecord>();
        [XmlArrayItem("Sample")] public List<LoadSample> LoadIndexes { get; set; } = new List<LoadSample>();
        [XmlArrayItem("Hotfix")] public List<HotfixRecord> Hotfixes { get; set; } = new List<HotfixRecord>();
        [XmlArrayItem("Change")] public List<HotfixChange> HotfixLog { get; set; } = new List<HotfixChange>();
    }

    /// <summary>A session that has ended, or a connection attempt that failed.</summary>
    public class PastSession
    {
        [XmlAttribute] public Guid SessionKey { get; set; }
        [XmlAttribute] public int MachineUid { get; set; }
        [XmlAttribute] public string UserSid { get; set; }
        [XmlAttribute] public double StartedMinutesAgo { get; set; }
        [XmlAttribute] public double EndedMinutesAgo { get; set; }
        [XmlAttribute] public string ClientName { get; set; }
        [XmlAttribute] public string ClientAddress { get; set; }
        [XmlAttribute] public string ClientVersion { get; set; }
        /// <summary>Desktop or Application.</summary>
        [XmlAttribute] public string SessionType { get; set; }
        /// <summary>A ConnectionFailureType name (None when the session ran).</summary>
        [XmlAttribute] public string FailureType { get; set; } = "None";
        /// <summary>The connection failure's reason (RegistrationTimeout, ConnectionTimeout, Licensing, ...).</summary>
        [XmlAttribute] public string FailureReason { get; set; }
        [XmlArrayItem("Uid")] public List<int> ApplicationUids { get; set; } = new List<int>();
    }

    /// <summary>The log-on of a session (current or past): the seconds each step took.</summary>
    public class LogOnRecord
    {
        [XmlAttribute] public Guid SessionKey { get; set; }
        [XmlAttribute] public double Brokering { get; set; }
        [XmlAttribute] public double VMStart { get; set; }
        [XmlAttribute] public double Hdx { get; set; }
        [XmlAttribute] public double Authentication { get; set; }
        [XmlAttribute] public double Gpos { get; set; }
        [XmlAttribute] public double LogOnScripts { get; set; }
        [XmlAttribute] public double ProfileLoad { get; set; }
        [XmlAttribute] public double Interactive { get; set; }
    }

    /// <summary>A time a machine was in a failed state.</summary>
    public class MachineFailureRecord
    {
        [XmlAttribute] public int MachineUid { get; set; }
        [XmlAttribute] public double StartedMinutesAgo { get; set; }
        /// <summary>Absent (or negative) while the failure lasts.</summary>
        [XmlAttribute] public double EndedMinutesAgo { get; set; } = -1;
        /// <summary>A MachineFaultStateCode name: FailedToStart, StuckOnBoot, Unregistered or MaxCapacity.</summary>
        [XmlAttribute] public string FaultState { get; set; }
        /// <summary>A DeregistrationReasonCode name.</summary>
        [XmlAttribute] public string DeregistrationReason { get; set; } = "Unknown";
    }

    /// <summary>A load sample of a server-OS machine (percentages; Effective is 0-10000).</summary>
    public class LoadSample
    {
        [XmlAttribute] public int MachineUid { get; set; }
        [XmlAttribute] public double MinutesAgo { get; set; }
        [XmlAttribute] public int Effective { get; set; }
        [XmlAttribute] public int Cpu { get; set; }
        [XmlAttribute] public int Memory { get; set; }
        [XmlAttribute] public int Disk { get; set; }
        [XmlAttribute] public int Network { get; set; }
        [XmlAttribute] public int SessionCount { get; set; }
    }

    /// <summary>A hotfix the machines can report.</summary>
    public class HotfixRecord
    {
        [XmlAttribute] public Guid Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Article { get; set; }
        [XmlAttribute] public string ArticleName { get; set; }
        [XmlAttribute] public string ComponentName { get; set; }
        [XmlAttribute] public string ComponentVersion { get; set; }
        [XmlAttribute] public string FileName { get; set; }
        [XmlAttribute] public string FileFormat { get; set; }
        [XmlAttribute] public string Version { get; set; }
    }

    /// <summary>A hotfix installed on (Add) or removed from (Remove) a machine.</summary>
    public class HotfixChange
    {
        [XmlAttribute] public int MachineUid { get; set; }
        [XmlAttribute] public Guid HotfixId { get; set; }
        [XmlAttribute] public double MinutesAgo { get; set; }
        [XmlAttribute] public string ChangeType { get; set; }
    }

    /// <summary>An entry of the configuration log (a high-level operation).</summary>
    public class LoggedOperation
    {
        [XmlAttribute] public Guid Id { get; set; }
        [XmlAttribute] public string Text { get; set; }
        [XmlAttribute] public string Source { get; set; }
        [XmlAttribute] public string User { get; set; }
        /// <summary>AdminActivity or ConfigurationChange.</summary>
        [XmlAttribute] public string OperationType { get; set; }
        [XmlAttribute] public double StartedMinutesAgo { get; set; }
        [XmlAttribute] public bool IsSuccessful { get; set; }
        [XmlIgnore] public DateTime? StartTime { get; set; }
        [XmlIgnore] public DateTime? EndTime { get; set; }
    }

    /// <summary>A command queued for the machines of delivery groups (sent at the trigger).</summary>
    public class MachineCommand
    {
        public long Uid { get; set; }
        public string Category { get; set; }
        public string CommandName { get; set; }
        public string User { get; set; }
        public byte[] CommandData { get; set; }
        public string SendTrigger { get; set; }
        public List<int> DeliveryGroupUids { get; set; } = new List<int>();
        public DateTime RequestTime { get; set; }
    }

    /// <summary>A message shown in a session.</summary>
    public class SessionMessage
    {
        public Guid SessionKey { get; set; }
        public string Style { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public DateTime Time { get; set; }
    }

    /// <summary>A power action on a machine.</summary>
    public class PowerAction
    {
        public long Uid { get; set; }
        public int MachineUid { get; set; }
        public string Action { get; set; }
        public DateTime RequestTime { get; set; }
    }

    /// <summary>PowerShell-style wildcard matching (* and ?), ignoring case.</summary>
    public static class Wildcard
    {
        public static bool Matches(string pattern, string text)
        {
            if (text == null)
            {
                return false;
            }

            var regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return System.Text.RegularExpressions.Regex.IsMatch(text, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
        }
    }
}
