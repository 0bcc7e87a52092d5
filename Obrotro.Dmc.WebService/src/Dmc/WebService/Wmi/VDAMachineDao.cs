/*
 * Gives the console one object per VDA for hardware, metrics, latency, profile, personal vDisk,
 * policy and task-manager data and for a few actions on that machine. The constructor chosen fixes
 * the route for the object's life: either winRM alone is set, or wmiProxy and plugin together, and
 * UseWinRM tells which. Public methods either branch to the plug-in or go through the private
 * Select, SelectOne and Call helpers, which themselves branch to WinRM or the WMI proxy and return
 * instances as name-to-value dictionaries. ToNumber, ToText and the other readers then treat those
 * dictionaries the same way whichever route filled them.
 */
namespace Obrotro.Dmc.WebService.Wmi
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Connector;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.DirectorVdaPlugin;
    using Obrotro.Dmc.Vda.Command;
    using Obrotro.WmiProxyPlugin;

    /// <summary>
    /// Reads and acts on one VDA. A farm server, or a site machine whose agent is older than
    /// functional level 7 (no broker plug-ins), is reached over WinRM; any other site machine
    /// through the broker: the "DirectorPlugin" commands for task manager, latency, disk and
    /// metrics, and the "WmiProxy" commands (WMIProxyConfig.xml) for every other WMI query.
    /// </summary>
    public class VDAMachineDao : IVDAMachineDao
    {
        /// <summary>
        /// WinRM resource URI of a WMI namespace ({0}, with '/') for WQL enumerations.
        /// </summary>
        private const string WqlUriFormat = "http://schemas.microsoft.com/wbem/wsman/1/wmi/{0}/*";

        /// <summary>
        /// WinRM resource URI of a WMI class ({0} namespace, {1} class) for method invocations.
        /// </summary>
        private const string ClassUriFormat = "http://schemas.microsoft.com/wbem/wsman/1/wmi/{0}/{1}";

        #region WMI namespaces and classes
        /// <summary>
        /// Namespaces are written with '/' because WqlUriFormat and ClassUriFormat put them into
        /// the WinRM resource URI; the WMI proxy route is handed the class name only and does not
        /// receive them.
        /// </summary>
        internal const string Cimv2Namespace = "root/cimv2";
        internal const string DirectorNamespace = "root/obrotro/director";
        internal const string ProfilesNamespace = "root/obrotro/profiles";
        internal const string PvDNamespace = "root/obrotro/pvd";
        internal const string EuemNamespace = "root/obrotro/euem";
        internal const string PolicyNamespace = "root/obrotro/ica/cimv2/ma_hosting_system";

        /// <summary>
        /// These names go into the WQL FROM part or the class URI on WinRM and are the class
        /// argument of the WMI proxy commands.
        /// </summary>
        internal const string ComputerSystemClass = "Win32_ComputerSystem";
        internal const string OperatingSystemClass = "Win32_OperatingSystem";
        internal const string LogicalDiskClass = "Win32_LogicalDisk";
        internal const string ProcessorPerfClass = "Win32_PerfFormattedData_PerfOS_Processor";
        internal const string PhysicalDiskPerfClass = "Win32_PerfFormattedData_PerfDisk_PhysicalDisk";
        internal const string NetworkInterfacePerfClass = "Win32_PerfFormattedData_Tcpip_NetworkInterface";
        internal const string IcaSessionPerfClass = "Win32_PerfFormattedData_ObrotroICA_ICASession";
        internal const string ProfileStatisticsClass = "Obrotro_ProfileStatistics";
        internal const string ProfileSessionInfoClass = "Obrotro_ProfileSessionInfo";
        internal const string PvDPoolClass = "Obrotro_PvDPool";
        internal const string PvDInfoClass = "Obrotro_PvDInfo";
        internal const string RoundTripClass = "Obrotro_Euem_RoundTrip";
        internal const string PolicyClass = "wmiprovider_sessionpolicyservices_masessionpolicy";
        internal const string RunningApplicationClass = "Obrotro_RunningApplication";
        internal const string RunningProcessClass = "Obrotro_RunningProcess";
        internal const string RemoteAssistanceClass = "Obrotro_RemoteAssistance";
        #endregion

        /// <summary>
        /// Splits "SELECT a, b FROM cls [WHERE filter]" (any case).
        /// </summary>
        private static readonly Regex WqlSelect = new Regex(@"^\s*SELECT\s+(?<attributes>.+?)\s+FROM\s+(?<class>\S+)(?:\s+WHERE\s+(?<where>.+?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Exactly one route is set per instance: winRM alone, or wmiProxy and plugin together;
        /// every use of plugin sits behind a UseWinRM check, since on the WinRM route it is null.
        /// </summary>
        private readonly WinRMConnectorQuery winRM;
        private readonly WMIProxyQuery wmiProxy;
        private readonly IDirectorVdaPluginDao plugin;

        /// <summary>
        /// Initializes a new instance of the <see cref="VDAMachineDao"/> class for a machine reached over WinRM.
        /// </summary>
        /// <param name="machineFqdn">The machine name.</param>
        /// <param name="osVersion">The OS version of the machine.</param>
        /// <param name="connectorFactory">The session's connector factory.</param>
        public VDAMachineDao(string machineFqdn, Version osVersion, SessionConnectorFactory connectorFactory)
        {
            Log.TraceEntryExit("VDAMachineDao created for {0} (WinRM)", machineFqdn);
            this.winRM = new WinRMConnectorQuery(machineFqdn, osVersion, connectorFactory);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VDAMachineDao"/> class for a site machine.
        /// </summary>
        /// <param name="siteId">The site of the machine.</param>
        /// <param name="machine">The machine (its broker uid, DNS name, OS version and functional level).</param>
        /// <param name="connectorFactory">The session's connector factory.</param>
        public VDAMachineDao(string siteId, CacheMachineData machine, SessionConnectorFactory connectorFactory)
        {
            // Only a functional level above Level5 selects the broker route; any lower or equal
            // level falls to WinRM at the machine's DNS name and reported OS version.
            if (machine.FunctionalLevel > VdaFunctionalLevel.Level5)
            {
                Log.TraceEntryExit("VDAMachineDao created for machine {0} of site {1} (broker)", machine.MachineId, siteId);
                this.wmiProxy = new WMIProxyQuery(siteId, machine.MachineId, connectorFactory);
                // The plug-in needs the broker machine id as an integer, so a non-numeric id makes
                // int.Parse throw FormatException here, at construction.
                this.plugin = new DirectorVdaPluginDao(int.Parse(machine.MachineId, CultureInfo.InvariantCulture), connectorFactory.GetBroker(siteId));
            }
            else
            {
                Log.TraceEntryExit("VDAMachineDao created for {0} (WinRM)", machine.DnsName);
                this.winRM = new WinRMConnectorQuery(machine.DnsName, machine.OSVersion, connectorFactory);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the machine is reached over WinRM.
        /// </summary>
        private bool UseWinRM
        {
            // Derived from winRM alone, since the constructors set it only when the WinRM route
            // was chosen.
            get { return this.winRM != null; }
        }

        #region Hardware and metrics

        public HardwareSpec GetHardwareSpec(bool diskSizeRequired)
        {
            // SelectOne throws NotFoundException when the machine returns no Win32_ComputerSystem
            // instance.
            Dictionary<string, object> system = this.SelectOne(Cimv2Namespace, ComputerSystemClass, new[] { "NumberOfLogicalProcessors", "TotalPhysicalMemory" }, null);
            // ToNumber returns a double, so these casts drop any fraction; an absent property
            // reads as 0 rather than failing.
            HardwareSpec spec = new HardwareSpec
            {
                NumberOfCpus = (int)ToNumber(system, "NumberOfLogicalProcessors"),
                MemoryInBytes = (ulong)ToNumber(system, "TotalPhysicalMemory")
            };
            // The disk size costs one more query and stays null unless asked for.
            if (diskSizeRequired)
            {
                spec.DiskInBytes = this.GetFixedDiskSize();
            }

            return spec;
        }

        /// <summary>
        /// With counter instances for processors 0 to 3 plus the total instance, NumberOfCpus is 4.
        /// </summary>
        public HardwareSpec GetPerfCountersForHardwareSpec()
        {
            // The processor count is the number of processor counter instances besides the total.
            int processors = this.Select(Cimv2Namespace, ProcessorPerfClass, new[] { "Name" }, null)
                .Count(instance => ToText(instance, "Name") != StringConstants.Total);
            // Memory still comes from Win32_ComputerSystem; unlike GetHardwareSpec, the fixed-disk
            // size is always read here.
            Dictionary<string, object> system = this.SelectOne(Cimv2Namespace, ComputerSystemClass, new[] { "TotalPhysicalMemory" }, null);
            return new HardwareSpec
            {
                NumberOfCpus = processors,
                MemoryInBytes = (ulong)ToNumber(system, "TotalPhysicalMemory"),
                DiskInBytes = this.GetFixedDiskSize()
            };
        }

        public DiskOperationSpec GetDiskOperationSpec()
        {
            // A WinRM machine has no plug-in, so the figures come from the physical-disk perf
            // counters instead.
            if (this.UseWinRM)
            {
                return this.GetPerfCountersForDiskOperationSpec();
            }

            double averageDiskTransfer;
            int diskQueueLength;
            // The plug-in returns both figures through out parameters in one broker call.
            this.plugin.GetDiskOperationSpec(out averageDiskTransfer, out diskQueueLength);
            return new DiskOperationSpec { AverageDiskTransfersPerSecond = averageDiskTransfer, DiskQueueLength = diskQueueLength };
        }

        public DiskOperationSpec GetPerfCountersForDiskOperationSpec()
        {
            // Only the total instance is read, so the figures cover all physical disks together;
            // SelectOne throws NotFoundException if that instance is missing.
            Dictionary<string, object> disk = this.SelectOne(Cimv2Namespace, PhysicalDiskPerfClass, new[] { "AvgDisksecPerTransfer", "CurrentDiskQueueLength" }, "Name = '" + StringConstants.Total + "'");
            return new DiskOperationSpec
            {
                AverageDiskTransfersPerSecond = ToNumber(disk, "AvgDisksecPerTransfer"),
                DiskQueueLength = (int)ToNumber(disk, "CurrentDiskQueueLength")
            };
        }

        public ulong GetMetricValue(Metric metric)
        {
            switch (metric)
            {
                case Metric.CpuUsageAsPercentage:
                case Metric.MemoryUsageAsPercentage:
                    // On the broker route one plug-in call returns both memory and processor
                    // percentages, and the metric asked for picks which one is returned.
                    if (!this.UseWinRM)
                    {
                        int memory, processor;
                        this.plugin.GetMachineMetricValues(out memory, out processor);
                        return (ulong)(metric == Metric.CpuUsageAsPercentage ? processor : memory);
                    }

                    if (metric == Metric.CpuUsageAsPercentage)
                    {
                        return (ulong)ToNumber(this.SelectOne(Cimv2Namespace, ProcessorPerfClass, new[] { "PercentProcessorTime" }, "Name = '" + StringConstants.Total + "'"), "PercentProcessorTime");
                    }

                    Dictionary<string, object> os = this.SelectOne(Cimv2Namespace, OperatingSystemClass, new[] { "TotalVisibleMemorySize", "FreePhysicalMemory" }, null);
                    double total = ToNumber(os, "TotalVisibleMemorySize");
                    // Memory percentage is the used share of visible memory, rounded: total
                    // 8,000,000 KB with 2,000,000 free gives 6,000,000 × 100 / 8,000,000 = 75; a
                    // zero or missing total returns 0 instead of dividing by zero.
                    return total <= 0 ? 0 : (ulong)Math.Round((total - ToNumber(os, "FreePhysicalMemory")) * 100 / total);
                case Metric.NetworkUtilizationAsPercentage:
                    // Network and disk throughput go through Select, so they are answered on both
                    // routes, the WMI proxy included.
                    Collection<Dictionary<string, object>> interfaces = this.Select(Cimv2Namespace, NetworkInterfacePerfClass, new[] { "BytesTotalPersec", "CurrentBandwidth" }, null);
                    double bandwidth = interfaces.Sum(i => ToNumber(i, "CurrentBandwidth"));
                    // Bytes per second become bits and are set against the summed bandwidth of
                    // every interface: 1,250,000 B/s over 100,000,000 bit/s gives 1,250,000 × 8 ×
                    // 100 / 100,000,000 = 10; no reported bandwidth gives 0.
                    return bandwidth <= 0 ? 0 : (ulong)Math.Round(interfaces.Sum(i => ToNumber(i, "BytesTotalPersec")) * 8 * 100 / bandwidth);
                case Metric.DiskBytesPerSec:
                    // Returns the total instance's disk throughput as a raw byte rate, not a
                    // percentage.
                    return (ulong)ToNumber(this.SelectOne(Cimv2Namespace, PhysicalDiskPerfClass, new[] { "DiskBytesPersec" }, "Name = '" + StringConstants.Total + "'"), "DiskBytesPersec");
                default:
                    // Any other Metric value is not served by this class.
                    throw new ArgumentOutOfRangeException("metric");
            }
        }

        #endregion

        #region Latency

        public long GetIcaLatency(string sessionName, string userName)
        {
            // On the broker route sessionName is unused; the plug-in finds the session by user
            // name alone.
            return this.UseWinRM ? this.GetPerfCountersForIcaLatency(sessionName, userName) : this.plugin.GetIcaLatency(userName);
        }

        public long GetPerfCountersForIcaLatency(string sessionName, string userName)
        {
            // ICA session counter instances are named "<session name> (<user name>)", the session
            // name with a space for its '#' ("ICA-tcp 0 (user)").
            string instance = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", sessionName.Replace('#', ' '), userName);
            // EscapeWql doubles backslashes and escapes quotes in the instance name, so a
            // domain-qualified user name stays inside the quoted WQL string; SelectOne throws
            // NotFoundException when no counter instance has that name.
            return (long)ToNumber(this.SelectOne(Cimv2Namespace, IcaSessionPerfClass, new[] { "LatencyLastRecorded" }, "Name = '" + EscapeWql(instance) + "'"), "LatencyLastRecorded");
        }

        public long GetIcaLatency(bool multipleSession, string userName)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.GetIcaLatency(userName);
            }

            // A single-session machine has one ICA session; on a multi-session one the user's is taken.
            Dictionary<string, object> session = this.Select(Cimv2Namespace, IcaSessionPerfClass, new[] { "Name", "LatencyLastRecorded" }, null)
                .FirstOrDefault(i => ToText(i, "Name") != StringConstants.Total &&
                                     (!multipleSession || (ToText(i, "Name") ?? string.Empty).EndsWith("(" + userName + ")", StringComparison.OrdinalIgnoreCase)));
            // On a multi-session machine the instance name must end with "(user)" in any case; on
            // a single-session one the first non-total instance is taken whoever owns it. No match
            // throws NotFoundException rather than returning 0.
            if (session == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "No ICA session of {0} found", userName));
            }

            return (long)ToNumber(session, "LatencyLastRecorded");
        }

        public long GetRoundtripTime(int sessionId)
        {
            // Served on both routes through SelectOne; the session id enters the WQL filter as an
            // invariant-culture integer, and no round-trip instance for it throws
            // NotFoundException.
            return (long)ToNumber(this.SelectOne(EuemNamespace, RoundTripClass, new[] { "RoundtripTime" }, "SessionID = " + sessionId.ToString(CultureInfo.InvariantCulture)), "RoundtripTime");
        }

        #endregion

        #region Profile and policies

        public ProfileStatistics GetXAProfileStatistics(DateTime sinceUtc, string userName, int sessionId)
        {
            // The latest logon of the user in this session since the given time.
            Dictionary<string, object> logon = this.Select(ProfilesNamespace, ProfileStatisticsClass,
                    new[] { "UserName", "LogOnTime", "LogOnDurationMS", "PathToUserStore" },
                    "SessionId = " + sessionId.ToString(CultureInfo.InvariantCulture))
                .Where(i => SameUser(ToText(i, "UserName"), userName) && ToTime(i, "LogOnTime") >= sinceUtc)
                .OrderByDescending(i => ToTime(i, "LogOnTime"))
                .FirstOrDefault();
            // The session filter runs in WQL, the rest in memory: SameUser ignores any domain
            // part, times are compared in UTC, and the newest logon wins; if nothing remains,
            // NotFoundException is thrown.
            if (logon == null)
            {
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "No profile statistics for {0} in session {1}", userName, sessionId));
            }

            return new ProfileStatistics
            {
                PathToUserStore = ToText(logon, "PathToUserStore"),
                LogOnDurationMS = (int)ToNumber(logon, "LogOnDurationMS")
            };
        }

        public ProfileSessionInfo GetUpmSessionParameters(string sessionId)
        {
            // The console session id is first turned into a Windows session id by
            // GetWindowsSessionId, which may cost a plug-in call on the broker route.
            Dictionary<string, object> info = this.Select(ProfilesNamespace, ProfileSessionInfoClass,
                    new[] { "ProfileType", "ProfileVersion", "PathToUserStore", "ProfileSizeInBytes", "NumberOfFiles", "NumberOfFolders" },
                    "SessionId = " + this.GetWindowsSessionId(sessionId).ToString(CultureInfo.InvariantCulture))
                .FirstOrDefault();
            // Unlike SelectOne, a missing instance is not an error here: it means no profile data
            // and returns null, which GetDesktopPersonalizationData checks.
            if (info == null)
            {
                return null;
            }

            return new ProfileSessionInfo
            {
                ProfileType = ToText(info, "ProfileType"),
                ProfileVersion = ToText(info, "ProfileVersion"),
                PathToUserStore = ToText(info, "PathToUserStore"),
                ProfileSizeInBytes = (long)ToNumber(info, "ProfileSizeInBytes"),
                NumberOfFiles = (int)ToNumber(info, "NumberOfFiles"),
                NumberOfFolders = (int)ToNumber(info, "NumberOfFolders")
            };
        }

        public void GetDesktopPersonalizationData(CacheMachineData desktop, string sessionId, bool isPvdMachine, bool resetVDiskAuthorized, DesktopPersonalizationData personalizationData)
        {
            // Fills the caller's object in place; when no profile instance exists, its profile
            // fields are left as they were.
            ProfileSessionInfo info = this.GetUpmSessionParameters(sessionId);
            if (info != null)
            {
                ProfileType profileType;
                personalizationData.ProfileDataAvailable = true;
                // The profile type text is matched to ProfileType ignoring case; a null or unknown
                // text falls back to ProfileType.Other.
                personalizationData.ProfileType = Enum.TryParse(info.ProfileType, true, out profileType) ? profileType : ProfileType.Other;
                personalizationData.ProfileVersion = info.ProfileVersion;
                // Integer division truncates to whole MB: 157,286,400 bytes gives 150, and
                // anything under 1,048,576 bytes gives 0.
                personalizationData.ProfileSizeInMB = (int)(info.ProfileSizeInBytes / (1024 * 1024));
                personalizationData.NumberOfFilesInProfile = info.NumberOfFiles;
                personalizationData.NumberOfFoldersInProfile = info.NumberOfFolders;
                // Storage usage reuses the truncated MB figure, so it always equals
                // ProfileSizeInMB.
                personalizationData.ProfileStorage = new StorageData { Path = info.PathToUserStore, UsageInMB = personalizationData.ProfileSizeInMB };
            }

            if (isPvdMachine)
            {
                personalizationData.VDiskApplicable = true;
                // Passing true makes GetVDiskStatistics first check that a personal vDisk is
                // present, so a machine without one yields status 0.
                personalizationData.VDiskData = new VDiskData(this.GetVDiskStatistics(true), resetVDiskAuthorized);
            }
        }

        public ObrotroPolicyData GetPolicies(string userName, int sessionId)
        {
            // User and computer policies are two separate GetPolicy calls that differ only in the
            // Scope parameter.
            return new ObrotroPolicyData
            {
                UserPolicies = this.GetPolicyNames(sessionId, "User", userName),
                ComputerPolicies = this.GetPolicyNames(sessionId, "Computer", userName)
            };
        }

        public ObrotroPolicyData GetPolicies(int sessionId)
        {
            // A null user name leaves the UserName parameter out of both calls.
            return this.GetPolicies(null, sessionId);
        }

        #endregion

        #region Personal vDisk

        public ObrotroPvDPoolData GetVDiskStatistics(bool checkVDiskAvailable)
        {
            Dictionary<string, object> pool = null;
            // With checkVDiskAvailable the Obrotro_PvDInfo query runs first, and the pool is read
            // only when that class has an instance; without it the pool is read directly.
            if (!checkVDiskAvailable || this.GetVDiskInfo() != null)
            {
                pool = this.Select(PvDNamespace, PvDPoolClass,
                    new[] { "Status", "StatusText", "TotalAppSizeBytes", "CurrentAppSizeBytes", "TotalProfSizeBytes", "CurrentProfSizeBytes" }, null).FirstOrDefault();
            }

            // No personal vDisk reads as status 0 (unavailable).
            if (pool == null)
            {
                return new ObrotroPvDPoolData { Status = 0 };
            }

            // ToSize keeps an absent size null where ToNumber would give 0; Status still reads an
            // absent value as 0.
            return new ObrotroPvDPoolData
            {
                Status = (int)ToNumber(pool, "Status"),
                StatusText = ToText(pool, "StatusText"),
                TotalAppSizeBytes = ToSize(pool, "TotalAppSizeBytes"),
                CurrentAppSizeBytes = ToSize(pool, "CurrentAppSizeBytes"),
                TotalProfSizeBytes = ToSize(pool, "TotalProfSizeBytes"),
                CurrentProfSizeBytes = ToSize(pool, "CurrentProfSizeBytes")
            };
        }

        public ObrotroPvDInfo GetVDiskInfo()
        {
            // Null attributes ask for every property, as RunQuery also maps '*' to null; only
            // whether at least one instance comes back matters.
            return this.Select(PvDNamespace, PvDInfoClass, null, null).Count > 0 ? new ObrotroPvDInfo() : null;
        }

        public int ResetVDisk()
        {
            // Reset takes no parameters; a reply without ReturnValue, such as the empty dictionary
            // Call gives for a null proxy result, reads as 0.
            return (int)ToNumber(this.Call(PvDNamespace, PvDPoolClass, "Reset", new Dictionary<string, object>()), "ReturnValue");
        }

        #endregion

        #region Task manager and remote assistance

        public Collection<RunningApplication> GetRunningApplicationsData(string sessionId)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.GetRunningApplicationsData(sessionId);
            }

            // The where clause goes through WqlNumber, so a non-numeric session id throws
            // FormatException before any query. A missing ApplicationType counts as Local; other
            // texts are parsed as AppType names ignoring case, and an unknown one throws
            // ArgumentException.
            return new Collection<RunningApplication>(this.Select(DirectorNamespace, RunningApplicationClass,
                    new[] { "Title", "WindowHandle", "Status", "ProcessId", "ApplicationType" }, "SessionId = " + WqlNumber(sessionId))
                .Select(i => new RunningApplication
                {
                    Title = ToText(i, "Title"),
                    WindowHandle = new IntPtr((long)ToNumber(i, "WindowHandle")),
                    Status = ToBoolean(i, "Status"),
                    ProcessId = (int)ToNumber(i, "ProcessId"),
                    ApplicationType = (AppType)Enum.Parse(typeof(AppType), ToText(i, "ApplicationType") ?? AppType.Local.ToString(), true)
                }).ToList());
        }

        public Collection<RunningProcess> GetRunningProcessesData(string sessionId)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.GetRunningProcessesData(sessionId);
            }

            // Same WQL session filter as for applications; each process row is converted field by
            // field, absent numbers reading as 0.
            return new Collection<RunningProcess>(this.Select(DirectorNamespace, RunningProcessClass,
                    new[] { "ProcessId", "SessionId", "ProcessName", "UserName", "MemoryPrivateInKB", "CpuUsagePercent" }, "SessionId = " + WqlNumber(sessionId))
                .Select(i => new RunningProcess
                {
                    ProcessId = (int)ToNumber(i, "ProcessId"),
                    SessionId = (int)ToNumber(i, "SessionId"),
                    ProcessName = ToText(i, "ProcessName"),
                    UserName = ToText(i, "UserName"),
                    MemoryPrivateInKB = (int)ToNumber(i, "MemoryPrivateInKB"),
                    CpuUsagePercent = (int)ToNumber(i, "CpuUsagePercent")
                }).ToList());
        }

        public int EndApplication(string applicationId, string sessionId)
        {
            if (!this.UseWinRM)
            {
                // The plug-in needs the window handle as a number, so a non-numeric applicationId
                // throws here; over WinRM the text is passed through as the WindowHandle
                // parameter.
                return this.plugin.EndApplication(ulong.Parse(applicationId, CultureInfo.InvariantCulture), sessionId);
            }

            // An absent ReturnValue in the reply reads as 0.
            return (int)ToNumber(this.Call(DirectorNamespace, RunningApplicationClass, "EndApplication",
                new Dictionary<string, object> { { "WindowHandle", applicationId }, { "SessionId", sessionId } }), "ReturnValue");
        }

        public int EndProcess(string processId)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.EndProcess(processId);
            }

            return (int)ToNumber(this.Call(DirectorNamespace, RunningProcessClass, "EndProcess",
                new Dictionary<string, object> { { "ProcessId", processId } }), "ReturnValue");
        }

        public byte[] GetApplicationIcon(string applicationId, string sessionId)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.GetApplicationIcon(ulong.Parse(applicationId, CultureInfo.InvariantCulture), sessionId);
            }

            string icon = ToText(this.Call(DirectorNamespace, RunningApplicationClass, "GetApplicationIcon",
                new Dictionary<string, object> { { "WindowHandle", applicationId }, { "SessionId", sessionId } }), "Icon");
            // The Icon output is Base64 text; an empty or absent one returns null rather than an
            // empty array, and malformed text makes FromBase64String throw FormatException.
            return string.IsNullOrEmpty(icon) ? null : Convert.FromBase64String(icon);
        }

        public string GetRAConnectionString(string sessionId)
        {
            if (!this.UseWinRM)
            {
                return this.plugin.GetRAConnectionString(sessionId);
            }

            // Returns null when the reply carries no RAConnectionString output.
            return ToText(this.Call(DirectorNamespace, RemoteAssistanceClass, "GetRAConnectionString",
                new Dictionary<string, object> { { "SessionId", sessionId } }), "RAConnectionString");
        }

        #endregion

        #region Generic query and call

        public Collection<Dictionary<string, object>> RunQuery(string query, string wqlUri, out bool useWinRM)
        {
            useWinRM = this.UseWinRM;
            // A null query is matched as empty text, so it fails the pattern and throws
            // ArgumentException like any non-SELECT query.
            Match match = WqlSelect.Match(query ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException("Only WQL SELECT queries are supported: " + query, "query");
            }

            // For SELECT Name, Size FROM Win32_LogicalDisk WHERE DriveType = 3 this gives
            // attributes Name and Size, class Win32_LogicalDisk and where clause DriveType = 3; a
            // lone * becomes null, meaning all properties.
            string[] attributes = match.Groups["attributes"].Value.Trim() == "*"
                ? null
                : match.Groups["attributes"].Value.Split(',').Select(a => a.Trim()).ToArray();
            string className = match.Groups["class"].Value;
            string whereClause = match.Groups["where"].Success ? match.Groups["where"].Value : null;

            // wqlUri is used as given on WinRM and not passed to the WMI proxy, which works from
            // the class name; the useWinRM out value tells the caller which route answered.
            List<WmiProxySelectReply> replies = this.UseWinRM
                ? this.winRM.ExecuteSelectQuery(wqlUri, className, attributes, whereClause, null)
                : this.wmiProxy.ExecuteSelectQuery(className, attributes, whereClause);
            // A reply with no result still yields an empty row, so the row count matches the reply
            // count.
            return new Collection<Dictionary<string, object>>(replies.Select(r => r.Result ?? new Dictionary<string, object>()).ToList());
        }

        public Dictionary<string, object> CallInvoke(string namespaceName, string invokeMethod, Dictionary<string, string> callData, out bool useWinRM)
        {
            useWinRM = this.UseWinRM;

            // The path names the class the method belongs to: "<namespace>\<class>".
            string path = (namespaceName ?? string.Empty).Replace('\\', '/').Trim('/');
            // Example: root\obrotro\director\Obrotro_RunningProcess becomes
            // root/obrotro/director/Obrotro_RunningProcess and splits at the last slash into
            // namespace root/obrotro/director and class Obrotro_RunningProcess; a bare class name
            // with no slash is looked up in root/cimv2.
            int split = path.LastIndexOf('/');
            string wmiNamespace = split < 0 ? Cimv2Namespace : path.Substring(0, split);
            string className = split < 0 ? path : path.Substring(split + 1);

            Dictionary<string, object> input = new Dictionary<string, object>();
            if (callData != null)
            {
                foreach (KeyValuePair<string, string> parameter in callData)
                {
                    // Parameter values stay strings; on WinRM BuildInvokeInput writes them as
                    // element text, on the proxy route they are passed as they are.
                    input.Add(parameter.Key, parameter.Value);
                }
            }

            return this.Call(wmiNamespace, className, invokeMethod, input);
        }

        /// <summary>
        /// Reads instances of a class: over WinRM (WQL enumeration in the namespace) or through
        /// the "WmiProxy" select command configured for the class.
        /// </summary>
        private Collection<Dictionary<string, object>> Select(string wmiNamespace, string className, string[] attributes, string whereClause)
        {
            // On the proxy route the namespace is not passed on; only the class, attributes and
            // where clause are.
            List<WmiProxySelectReply> replies = this.UseWinRM
                ? this.winRM.ExecuteSelectQuery(string.Format(CultureInfo.InvariantCulture, WqlUriFormat, wmiNamespace), className, attributes, whereClause, null)
                : this.wmiProxy.ExecuteSelectQuery(className, attributes, whereClause);
            return new Collection<Dictionary<string, object>>(replies.Select(r => r.Result ?? new Dictionary<string, object>()).ToList());
        }

        private Dictionary<string, object> SelectOne(string wmiNamespace, string className, string[] attributes, string whereClause)
        {
            // Only the first instance is used even when several match.
            Dictionary<string, object> instance = this.Select(wmiNamespace, className, attributes, whereClause).FirstOrDefault();
            if (instance == null)
            {
                // The message names the class and the where clause; a null where clause shows as
                // empty.
                throw new NotFoundException(string.Format(CultureInfo.InvariantCulture, "No instance of {0} where {1}", className, whereClause));
            }

            return instance;
        }

        /// <summary>
        /// Invokes a static method of a class and returns its output parameters ("ReturnValue" among them).
        /// </summary>
        private Dictionary<string, object> Call(string wmiNamespace, string className, string method, Dictionary<string, object> input)
        {
            if (!this.UseWinRM)
            {
                WmiCallResultSet result = this.wmiProxy.ExecuteCallQuery(className, method, input, null);
                // A null proxy result, or one without outputs, gives an empty dictionary, so
                // callers read missing outputs as 0 or null instead of failing.
                return result != null && result.Result != null ? result.Result : new Dictionary<string, object>();
            }

            // The input body is built from the same class URI the request is sent to.
            string response = this.winRM.ExecuteCallQuery(
                string.Format(CultureInfo.InvariantCulture, ClassUriFormat, wmiNamespace, className), method, BuildInvokeInput(wmiNamespace, className, method, input), 0, null);
            return WinRMConnectorQuery.GetXmlElementValue(null, response);
        }

        /// <summary>
        /// Builds the WS-Management input body of a method: &lt;p:Method_INPUT xmlns:p="class uri"&gt; with one element per parameter.
        /// </summary>
        internal static string BuildInvokeInput(string wmiNamespace, string className, string method, Dictionary<string, object> input)
        {
            string uri = string.Format(CultureInfo.InvariantCulture, ClassUriFormat, wmiNamespace, className);
            StringBuilder xml = new StringBuilder();
            // No XML declaration is written, so the string holds just the one input element.
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("p", method + "_INPUT", uri);
                foreach (KeyValuePair<string, object> parameter in input)
                {
                    // Values are formatted in the invariant culture and XML-escaped by the writer;
                    // a null value becomes an empty element. For Reset on Obrotro_PvDPool with no
                    // parameters the result is an empty p:Reset_INPUT element.
                    writer.WriteElementString("p", parameter.Key, uri, Convert.ToString(parameter.Value, CultureInfo.InvariantCulture));
                }

                writer.WriteEndElement();
            }

            return xml.ToString();
        }

        private Collection<string> GetPolicyNames(int sessionId, string scope, string userName)
        {
            Dictionary<string, object> input = new Dictionary<string, object>
            {
                { "SessionId", sessionId.ToString(CultureInfo.InvariantCulture) },
                { "Scope", scope }
            };
            // UserName is added only when a name was given; GetPolicies(int) passes null, so both
            // scopes are then asked without it.
            if (userName != null)
            {
                input.Add("UserName", userName);
            }

            string policyXml;
            if (this.UseWinRM)
            {
                // The reply holds the SettingItem elements of the resultant policy.
                policyXml = this.winRM.ExecuteCallQuery(
                    string.Format(CultureInfo.InvariantCulture, ClassUriFormat, PolicyNamespace, PolicyClass), "GetPolicy", BuildInvokeInput(PolicyNamespace, PolicyClass, "GetPolicy", input), 0, null);
            }
            else
            {
                // Through the proxy the policy XML arrives as the Policies output of the call, not
                // as the whole reply.
                policyXml = ToText(this.Call(PolicyNamespace, PolicyClass, "GetPolicy", input), "Policies");
            }

            // Absent or empty XML gives an empty list rather than null.
            return string.IsNullOrEmpty(policyXml) ? new Collection<string>() : WinRMConnectorQuery.ExtractPolicyNamesFromXml(policyXml);
        }

        private ulong? GetFixedDiskSize()
        {
            // Drive type 3 is a local fixed disk.
            Collection<Dictionary<string, object>> disks = this.Select(Cimv2Namespace, LogicalDiskClass, new[] { "Size" }, "DriveType = 3");
            // Sizes of all fixed disks are summed, so 100 GB and 400 GB give 500 GB; a machine
            // with no fixed-disk instance gives null, not 0.
            return disks.Count == 0 ? (ulong?)null : (ulong)disks.Sum(d => ToNumber(d, "Size"));
        }

        /// <summary>
        /// Turns a console session id into the Windows session id: through the plug-in for a
        /// broker session key, as it is for a number.
        /// </summary>
        private int GetWindowsSessionId(string sessionId)
        {
            Guid sessionKey;
            // Only on the broker route is a GUID session key translated, by a plug-in call; a GUID
            // on the WinRM route reaches int.Parse and throws FormatException.
            if (!this.UseWinRM && Guid.TryParse(sessionId, out sessionKey))
            {
                return (int)this.plugin.GetWindowsSessionId(sessionKey);
            }

            return int.Parse(sessionId, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Value conversion

        /// <summary>
        /// WinRM answers carry text, the WMI proxy typed values; both read the same way here.
        /// A missing or empty value reads as 0.
        /// </summary>
        internal static double ToNumber(IDictionary<string, object> instance, string name)
        {
            string text = ToText(instance, name);
            // Parsing uses NumberStyles.Float in the invariant culture: "42.5" gives 42.5, a typed
            // 3 from the proxy is read as "3" and gives 3, and non-numeric text throws
            // FormatException.
            return string.IsNullOrEmpty(text) ? 0 : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal static string ToText(IDictionary<string, object> instance, string name)
        {
            object value;
            if (instance == null || !instance.TryGetValue(name, out value) || value == null)
            {
                return null;
            }

            string[] values = value as string[];
            // A string array is joined with StringConstants.Delimiter into one text; any other
            // value is formatted in the invariant culture.
            return values != null ? string.Join(StringConstants.Delimiter, values) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static ulong? ToSize(IDictionary<string, object> instance, string name)
        {
            return string.IsNullOrEmpty(ToText(instance, name)) ? (ulong?)null : (ulong)ToNumber(instance, name);
        }

        private static bool ToBoolean(IDictionary<string, object> instance, string name)
        {
            string text = ToText(instance, name);
            // Only 1, or true in any case, counts as true; 0, null, false and anything else are
            // false.
            return text == "1" || string.Equals(text, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads a date and time (xs:dateTime or CIM text, or a DateTime) as UTC; a missing one reads as the earliest time.
        /// </summary>
        private static DateTime ToTime(IDictionary<string, object> instance, string name)
        {
            object value;
            if (instance.TryGetValue(name, out value) && value is DateTime)
            {
                // A typed DateTime is converted to UTC; one of unspecified kind is treated as
                // local time by ToUniversalTime.
                return ((DateTime)value).ToUniversalTime();
            }

            string text = ToText(instance, name);
            if (string.IsNullOrEmpty(text))
            {
                // A missing time reads as DateTime.MinValue, so GetXAProfileStatistics drops that
                // row for any sinceUtc after MinValue.
                return DateTime.MinValue;
            }

            // CIM form: yyyyMMddHHmmss.ffffff followed by the UTC offset in minutes (+060).
            if (text.Length == 25 && text[14] == '.')
            {
                // Substring(0, 21) is the time without offset and Substring(21) the signed
                // minutes; subtracting them gives UTC, so a reading of 13:00 with +060 becomes
                // 12:00 UTC, and one with -300 moves five hours later.
                DateTime local = DateTime.ParseExact(text.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
                return DateTime.SpecifyKind(local.AddMinutes(-int.Parse(text.Substring(21), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture)), DateTimeKind.Utc);
            }

            // Anything else must be xs:dateTime text, read as UTC; text in neither form makes
            // XmlConvert throw FormatException.
            return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc);
        }

        /// <summary>
        /// Compares account names with or without their domain ("DOMAIN\user" and "user" match).
        /// </summary>
        private static bool SameUser(string reported, string userName)
        {
            Func<string, string> account = name => (name ?? string.Empty).Substring((name ?? string.Empty).LastIndexOf('\\') + 1);
            return string.Equals(account(reported), account(userName), StringComparison.OrdinalIgnoreCase);
        }

        private static string EscapeWql(string text)
        {
            // Backslashes are doubled before quotes are escaped; in the other order the backslash
            // added before each quote would be doubled too.
            return text.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private static string WqlNumber(string number)
        {
            // Round-tripping through int.Parse leaves only a plain integer in the WQL text, so "
            // 007" becomes 7, and non-numeric input throws FormatException.
            return int.Parse(number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
