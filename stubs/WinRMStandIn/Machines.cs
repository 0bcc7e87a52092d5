// Stands in for the WMI repository of each machine the console reaches over WinRM: the machines of
// the site model (stubs/ControllerSite.xml: their WMI objects, processes, windows, sessions, load
// figures) and the farm servers of the farm model (stubs/FarmModel.xml: their WMI objects, sessions
// with processes, windows and profiles, load figures, the farm's policies). It answers the WMI
// classes the console queries from that state (stored objects, and classes computed from the live
// processes, windows and sessions) and runs the WMI methods the console invokes, changing it.
namespace WinRMStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// One WMI object: its namespace, class and properties (a repeated name is an array).
    /// </summary>
    internal sealed class WmiObject
    {
        public WmiObject(string wmiNamespace, string className)
        {
            this.Namespace = Machines.NormalizeNamespace(wmiNamespace);
            this.Class = className;
        }

        public string Namespace { get; private set; }

        public string Class { get; private set; }

        public List<KeyValuePair<string, string>> Properties { get; } = new List<KeyValuePair<string, string>>();

        public WmiObject Add(string name, object value)
        {
            if (value != null)
            {
                this.Properties.Add(new KeyValuePair<string, string>(name, Machines.Text(value)));
            }

            return this;
        }

        public IEnumerable<string> Values(string name)
        {
            return this.Properties.Where(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value);
        }

        public string Value(string name)
        {
            return this.Values(name).FirstOrDefault();
        }

        public void Set(string name, object value)
        {
            this.Properties.RemoveAll(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            this.Add(name, value);
        }
    }

    /// <summary>A user session on a machine.</summary>
    internal sealed class MachineSession
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string User { get; set; }
        public string State { get; set; }
        public DateTime? LogOnTime { get; set; }
        public string RAConnectionString { get; set; }
        public Dictionary<string, string> Counters { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public XElement Profile { get; set; }
    }

    /// <summary>A process running on a machine.</summary>
    internal sealed class MachineProcess
    {
        public int Id { get; set; }
        public int SessionId { get; set; }
        public string Name { get; set; }
        public string User { get; set; }
        public long MemoryKB { get; set; }
        public int CpuPercent { get; set; }
    }

    /// <summary>A top-level window (running application) of a session.</summary>
    internal sealed class MachineWindow
    {
        public long Handle { get; set; }
        public int SessionId { get; set; }
        public string Title { get; set; }
        public int ProcessId { get; set; }
        public bool Responding { get; set; }
        public string Type { get; set; }
        public string IconKey { get; set; }
    }

    /// <summary>A policy of the farm with its settings.</summary>
    internal sealed class MachinePolicy
    {
        public string Name { get; set; }
        public string Scope { get; set; }
        public int Priority { get; set; }
        public string[] Settings { get; set; }
        public string[] Accounts { get; set; }
        public string[] Servers { get; set; }
    }

    /// <summary>
    /// One machine: its names, whether it answers, its stored WMI objects and its live state.
    /// </summary>
    internal sealed class Machine
    {
        public string Name { get; set; }
        public string[] HostNames { get; set; }
        public bool Reachable { get; set; }
        public string IPAddress { get; set; }
        public int RemoteAssistancePort { get; set; }
        public double? Cpu { get; set; }
        public double? DiskTransfers { get; set; }
        public double? DiskQueue { get; set; }
        public double? DiskBytes { get; set; }
        public List<WmiObject> Stored { get; } = new List<WmiObject>();
        public List<MachineSession> Sessions { get; } = new List<MachineSession>();
        public List<MachineProcess> Processes { get; } = new List<MachineProcess>();
        public List<MachineWindow> Windows { get; } = new List<MachineWindow>();
        public List<MachinePolicy> Policies { get; } = new List<MachinePolicy>();
        public Dictionary<string, string> Icons { get; set; }
    }

    /// <summary>
    /// The machines of both models, and the WMI classes and methods they answer.
    /// </summary>
    internal sealed class Machines
    {
        public const string Cimv2 = "root/cimv2";
        public const string Director = "root/obrotro/director";
        public const string Profiles = "root/obrotro/profiles";
        public const string PvD = "root/obrotro/pvd";
        public const string Euem = "root/obrotro/euem";
        public const string PolicyNamespace = "root/obrotro/ica/cimv2/ma_hosting_system";
        public const string Hdx = "root/obrotro/hdx";

        private const int ErrorSuccess = 0;
        private const int ErrorInvalidParameter = 87;
        private const int ErrorNotFound = 1168;

        /// <summary>
        /// The classes a machine's WMI knows (namespace, class); a query of another class is refused.
        /// </summary>
        private static readonly string[][] KnownClasses =
        {
            new[] { Cimv2, "Win32_ComputerSystem" }, new[] { Cimv2, "Win32_OperatingSystem" }, new[] { Cimv2, "Win32_LogicalDisk" },
            new[] { Cimv2, "Win32_PerfFormattedData_PerfOS_Processor" }, new[] { Cimv2, "Win32_PerfFormattedData_PerfDisk_PhysicalDisk" },
            new[] { Cimv2, "Win32_PerfFormattedData_Tcpip_NetworkInterface" }, new[] { Cimv2, "Win32_PerfFormattedData_ObrotroICA_ICASession" },
            new[] { Profiles, "Obrotro_ProfileStatistics" }, new[] { Profiles, "Obrotro_ProfileSessionInfo" },
            new[] { PvD, "Obrotro_PvDPool" }, new[] { PvD, "Obrotro_PvDInfo" }, new[] { Euem, "Obrotro_Euem_RoundTrip" },
            new[] { PolicyNamespace, "wmiprovider_sessionpolicyservices_masessionpolicy" },
            new[] { Director, "Obrotro_RunningApplication" }, new[] { Director, "Obrotro_RunningProcess" }, new[] { Director, "Obrotro_RemoteAssistance" },
            new[] { Hdx, "Obrotro_Hdx_Session" }, new[] { Hdx, "Obrotro_Hdx_Flash" }, new[] { Hdx, "Obrotro_Hdx_Audio" }, new[] { Hdx, "Obrotro_Hdx_Direct3D" },
            new[] { Hdx, "Obrotro_Hdx_Graphics" }, new[] { Hdx, "Obrotro_Hdx_Printer" }, new[] { Hdx, "Obrotro_Hdx_Scanner" }, new[] { Hdx, "Obrotro_Hdx_SmartCard" },
            new[] { Hdx, "Obrotro_Hdx_Usb" }, new[] { Hdx, "Obrotro_Hdx_UsbDevice" }, new[] { Hdx, "Obrotro_Hdx_ClientDrive" },
            new[] { Hdx, "Obrotro_Hdx_WindowsMedia" }, new[] { Hdx, "Obrotro_Hdx_Thinwire" }, new[] { Hdx, "Obrotro_Hdx_Component" },
        };

        private readonly object sync = new object();
        private readonly Random random = new Random();

        public List<Machine> All { get; } = new List<Machine>();

        /// <summary>
        /// Reads the machines of the site model and the servers of the farm model.
        /// </summary>
        public static Machines Load(string siteFile, string farmFile, DateTime started)
        {
            var machines = new Machines();
            if (siteFile != null)
            {
                machines.LoadSite(XDocument.Load(siteFile).Root, started);
            }

            if (farmFile != null)
            {
                machines.LoadFarm(XDocument.Load(farmFile).Root, started);
            }

            return machines;
        }

        /// <summary>Finds the machine a host name (DNS name, short name or address) names.</summary>
        public Machine Find(string host)
        {
            return this.All.FirstOrDefault(m => m.HostNames.Any(h => string.Equals(h, host, StringComparison.OrdinalIgnoreCase)));
        }

        public static bool IsKnownClass(string wmiNamespace, string className, Machine machine)
        {
            return KnownClasses.Any(k => k[0] == wmiNamespace && string.Equals(k[1], className, StringComparison.OrdinalIgnoreCase)) ||
                machine.Stored.Any(o => o.Namespace == wmiNamespace && string.Equals(o.Class, className, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The instances of a class on a machine now: its stored objects, else the ones computed
        /// from its live state.
        /// </summary>
        public List<WmiObject> Instances(Machine machine, string wmiNamespace, string className)
        {
            lock (this.sync)
            {
                var stored = machine.Stored.Where(o => o.Namespace == wmiNamespace && string.Equals(o.Class, className, StringComparison.OrdinalIgnoreCase)).ToList();
                return stored.Count > 0 ? stored : Computed(machine, wmiNamespace, className).ToList();
            }
        }

        /// <summary>
        /// Runs a method of a class on a machine; the output parameters in order.
        /// </summary>
        /// <exception cref="KeyNotFoundException">The method or its object does not exist.</exception>
        public List<KeyValuePair<string, string>> Invoke(Machine machine, string wmiNamespace, string className, string method, IDictionary<string, string> input)
        {
            lock (this.sync)
            {
                string key = wmiNamespace + ":" + className + "." + method;
                switch (key.ToLowerInvariant())
                {
                    case "root/obrotro/director:obrotro_runningapplication.endapplication":
                    {
                        MachineWindow window = Window(machine, input);
                        if (window != null)
                        {
                            // Ending the task closes its window and ends its process.
                            machine.Windows.Remove(window);
                            machine.Processes.RemoveAll(p => p.Id == window.ProcessId);
                            machine.Windows.RemoveAll(w => w.ProcessId == window.ProcessId);
                            Console.WriteLine("{0:u} {1}: ended application {2} ({3})", DateTime.UtcNow, machine.Name, window.Handle, window.Title);
                        }

                        return Output("ReturnValue", window == null ? ErrorNotFound : ErrorSuccess);
                    }

                    case "root/obrotro/director:obrotro_runningapplication.getapplicationicon":
                    {
                        MachineWindow window = Window(machine, input);
                        if (window == null)
                        {
                            throw new KeyNotFoundException("No window " + Get(input, "WindowHandle") + " in session " + Get(input, "SessionId") + " on " + machine.Name);
                        }

                        string icon;
                        machine.Icons.TryGetValue(window.IconKey ?? string.Empty, out icon);
                        var output = Output("ReturnValue", ErrorSuccess);
                        output.Add(new KeyValuePair<string, string>("Icon", string.Concat((icon ?? string.Empty).Where(c => !char.IsWhiteSpace(c)))));
                        return output;
                    }

                    case "root/obrotro/director:obrotro_runningprocess.endprocess":
                    {
                        int id;
                        int.TryParse(Get(input, "ProcessId"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id);

                        // System processes (session 0) are not ended.
                        MachineProcess process = machine.Processes.FirstOrDefault(p => p.Id == id && p.SessionId != 0);
                        if (process != null)
                        {
                            machine.Processes.Remove(process);
                            machine.Windows.RemoveAll(w => w.ProcessId == id);
                            Console.WriteLine("{0:u} {1}: ended process {2} ({3}) of session {4}", DateTime.UtcNow, machine.Name, id, process.Name, process.SessionId);
                        }

                        return Output("ReturnValue", process == null ? ErrorInvalidParameter : ErrorSuccess);
                    }

                    case "root/obrotro/director:obrotro_remoteassistance.getraconnectionstring":
                    {
                        MachineSession session = Session(machine, Get(input, "SessionId"));
                        if (session == null || !string.Equals(session.State, "Active", StringComparison.OrdinalIgnoreCase))
                        {
                            throw new KeyNotFoundException("No active session " + Get(input, "SessionId") + " on " + machine.Name);
                        }

                        var output = Output("ReturnValue", ErrorSuccess);
                        output.Add(new KeyValuePair<string, string>("RAConnectionString", session.RAConnectionString ?? this.NewInvitation(machine, session)));
                        return output;
                    }

                    case "root/obrotro/ica/cimv2/ma_hosting_system:wmiprovider_sessionpolicyservices_masessionpolicy.getpolicy":
                    {
                        MachineSession session = Session(machine, Get(input, "SessionId"));
                        if (session == null)
                        {
                            throw new KeyNotFoundException("No session " + Get(input, "SessionId") + " on " + machine.Name);
                        }

                        var output = Output("ReturnValue", ErrorSuccess);
                        output.Add(new KeyValuePair<string, string>("Policies", ResultantPolicy(machine, session, Get(input, "Scope"), Get(input, "UserName"))));
                        return output;
                    }

                    case "root/obrotro/pvd:obrotro_pvdpool.reset":
                    {
                        // Resetting the personal vDisk empties its application area.
                        WmiObject pool = machine.Stored.FirstOrDefault(o => o.Namespace == PvD && o.Class == "Obrotro_PvDPool");
                        if (pool != null)
                        {
                            pool.Set("CurrentAppSizeBytes", 0);
                            Console.WriteLine("{0:u} {1}: personal vDisk reset", DateTime.UtcNow, machine.Name);
                        }

                        return Output("ReturnValue", pool == null ? ErrorNotFound : ErrorSuccess);
                    }

                    default:
                        throw new NotSupportedException("The class " + className + " of " + wmiNamespace + " has no method " + method);
                }
            }
        }

        /// <summary>Puts a namespace in the form root/a/b (lower case, '/').</summary>
        public static string NormalizeNamespace(string wmiNamespace)
        {
            return (wmiNamespace ?? string.Empty).Replace('\\', '/').Trim('/').ToLowerInvariant();
        }

        /// <summary>WMI text of a value (numbers invariant, booleans True/False, times xs:dateTime).</summary>
        public static string Text(object value)
        {
            if (value is DateTime)
            {
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.Utc);
            }

            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static IEnumerable<WmiObject> Computed(Machine m, string wmiNamespace, string className)
        {
            switch (wmiNamespace + ":" + className.ToLowerInvariant())
            {
                case Cimv2 + ":win32_perfformatteddata_perfos_processor":
                    if (m.Cpu.HasValue)
                    {
                        // One instance per logical processor and the total.
                        WmiObject system = m.Stored.FirstOrDefault(o => o.Namespace == Cimv2 && o.Class == "Win32_ComputerSystem");
                        // Math.Max makes one processor when no Win32_ComputerSystem is stored or
                        // its count does not parse. Every instance, _Total included, then gets the
                        // same rounded figure, unlike Windows, where each logical processor
                        // reports its own load.
                        int count = Math.Max(1, (int)Number(system == null ? null : system.Value("NumberOfLogicalProcessors")));
                        for (int i = 0; i < count; i++)
                        {
                            yield return new WmiObject(Cimv2, "Win32_PerfFormattedData_PerfOS_Processor").Add("Name", i).Add("PercentProcessorTime", Math.Round(m.Cpu.Value));
                        }

                        yield return new WmiObject(Cimv2, "Win32_PerfFormattedData_PerfOS_Processor").Add("Name", "_Total").Add("PercentProcessorTime", Math.Round(m.Cpu.Value));
                    }

                    break;
                case Cimv2 + ":win32_perfformatteddata_perfdisk_physicaldisk":
                    if (m.DiskTransfers.HasValue || m.DiskQueue.HasValue)
                    {
                        // The disk instances are fixed to one disk and the total, both with the
                        // same figures, whatever the machine's stored Win32_LogicalDisk objects
                        // list. Windows gives one instance per physical disk. A figure with no
                        // attribute in the model reads 0 here.
                        foreach (string name in new[] { "0 C:", "_Total" })
                        {
                            yield return new WmiObject(Cimv2, "Win32_PerfFormattedData_PerfDisk_PhysicalDisk").Add("Name", name)
                                .Add("AvgDisksecPerTransfer", m.DiskTransfers ?? 0).Add("CurrentDiskQueueLength", m.DiskQueue ?? 0).Add("DiskBytesPersec", m.DiskBytes ?? 0);
                        }
                    }

                    break;
                case Cimv2 + ":win32_perfformatteddata_obrotroica_icasession":
                    // A counter instance per connected ICA session, named "<session name> (<user>)" with a
                    // space for the session name's '#' ("ICA-tcp 0 (LAB\user)").
                    foreach (MachineSession s in m.Sessions.Where(s => string.Equals(s.State, "Active", StringComparison.OrdinalIgnoreCase)))
                    {
                        var instance = new WmiObject(Cimv2, "Win32_PerfFormattedData_ObrotroICA_ICASession").Add("Name", s.Name.Replace('#', ' ') + " (" + s.User + ")");
                        foreach (string counter in new[] { "LatencyLastRecorded", "LatencySessionAverage", "InputSessionBandwidth", "OutputSessionBandwidth" })
                        {
                            string value;
                            instance.Add(counter, s.Counters.TryGetValue(counter, out value) ? value : "0");
                        }

                        yield return instance;
                    }

                    break;
                case Euem + ":obrotro_euem_roundtrip":
                    foreach (MachineSession s in m.Sessions.Where(s => s.Counters.ContainsKey("RoundtripTime")))
                    {
                        yield return new WmiObject(Euem, "Obrotro_Euem_RoundTrip").Add("SessionID", s.Id).Add("RoundtripTime", s.Counters["RoundtripTime"]);
                    }

                    break;
                case Profiles + ":obrotro_profilestatistics":
                    foreach (MachineSession s in m.Sessions.Where(s => s.Profile != null))
                    {
                        yield return new WmiObject(Profiles, "Obrotro_ProfileStatistics").Add("SessionId", s.Id).Add("UserName", s.User)
                            .Add("LogOnTime", s.LogOnTime).Add("LogOnDurationMS", (string)s.Profile.Attribute("logOnDurationMS"))
                            .Add("PathToUserStore", (string)s.Profile.Attribute("Path"));
                    }

                    break;
                case Profiles + ":obrotro_profilesessioninfo":
                    foreach (MachineSession s in m.Sessions.Where(s => s.Profile != null))
                    {
                        yield return new WmiObject(Profiles, "Obrotro_ProfileSessionInfo").Add("SessionId", s.Id).Add("UserName", s.User)
                            .Add("ProfileType", (string)s.Profile.Attribute("type")).Add("ProfileVersion", (string)s.Profile.Attribute("version"))
                            .Add("PathToUserStore", (string)s.Profile.Attribute("Path")).Add("ProfileSizeInBytes", (string)s.Profile.Attribute("Size"))
                            .Add("NumberOfFiles", (string)s.Profile.Attribute("files")).Add("NumberOfFolders", (string)s.Profile.Attribute("folders"));
                    }

                    break;
                case Director + ":obrotro_runningprocess":
                    foreach (MachineProcess p in m.Processes)
                    {
                        yield return new WmiObject(Director, "Obrotro_RunningProcess").Add("ProcessId", p.Id).Add("SessionId", p.SessionId)
                            .Add("ProcessName", p.Name).Add("UserName", p.User).Add("MemoryPrivateInKB", p.MemoryKB).Add("CpuUsagePercent", p.CpuPercent);
                    }

                    break;
                case Director + ":obrotro_runningapplication":
                    foreach (MachineWindow w in m.Windows)
                    {
                        yield return new WmiObject(Director, "Obrotro_RunningApplication").Add("WindowHandle", w.Handle).Add("SessionId", w.SessionId)
                            .Add("Title", w.Title).Add("Status", w.Responding).Add("ProcessId", w.ProcessId).Add("ApplicationType", w.Type ?? "Local");
                    }

                    break;
            }
        }

        private static List<KeyValuePair<string, string>> Output(string name, object value)
        {
            return new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(name, Text(value)) };
        }

        private static string Get(IDictionary<string, string> input, string name)
        {
            string value;
            return input.TryGetValue(name, out value) ? value : null;
        }

        private static MachineSession Session(Machine machine, string sessionId)
        {
            int id;
            return int.TryParse(sessionId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? machine.Sessions.FirstOrDefault(s => s.Id == id) : null;
        }

        private static MachineWindow Window(Machine machine, IDictionary<string, string> input)
        {
            long handle;
            string sessionId = Get(input, "SessionId");
            return long.TryParse(Get(input, "WindowHandle"), NumberStyles.Integer, CultureInfo.InvariantCulture, out handle)
                ? machine.Windows.FirstOrDefault(w => w.Handle == handle && (string.IsNullOrEmpty(sessionId) || w.SessionId.ToString(CultureInfo.InvariantCulture) == sessionId))
                : null;
        }

        /// <summary>
        /// The resultant policy of a session in a scope: one SettingItem per setting of each policy
        /// that applies, its value "setting/Policy_priority_hex(policy name)".
        /// </summary>
        private static string ResultantPolicy(Machine machine, MachineSession session, string scope, string userName)
        {
            string user = string.IsNullOrEmpty(userName) ? session.User : userName;
            var xml = new StringBuilder();
            foreach (MachinePolicy policy in machine.Policies.Where(p => string.Equals(p.Scope, scope, StringComparison.OrdinalIgnoreCase)).OrderBy(p => p.Priority))
            {
                bool applies = string.Equals(scope, "User", StringComparison.OrdinalIgnoreCase)
                    ? policy.Accounts.Length == 0 || policy.Accounts.Any(a => SameAccount(a, user))
                    : policy.Servers.Length == 0 || policy.Servers.Any(s => string.Equals(s, machine.Name, StringComparison.OrdinalIgnoreCase));
                if (!applies)
                {
                    continue;
                }

                string encoded = string.Concat(Encoding.UTF8.GetBytes(policy.Name).Select(b => b.ToString("X2", CultureInfo.InvariantCulture)));
                foreach (string setting in policy.Settings)
                {
                    xml.AppendFormat(CultureInfo.InvariantCulture, "<SettingItem attributeName=\"winningSetting\" attributeValue=\"{0}/Policy_{1}_{2}\" />",
                        System.Security.SecurityElement.Escape(setting), policy.Priority, encoded);
                }
            }

            return xml.ToString();
        }

        private static bool SameAccount(string a, string b)
        {
            Func<string, string> account = n => (n ?? string.Empty).Substring((n ?? string.Empty).LastIndexOf('\\') + 1);
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase) || string.Equals(account(a), account(b), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A new remote-assistance invitation to a session: a fresh key and id, the machine's address.
        /// </summary>
        private string NewInvitation(Machine machine, MachineSession session)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            string key = new string(Enumerable.Range(0, 16).Select(_ => chars[this.random.Next(chars.Length)]).ToArray());
            return string.Format(CultureInfo.InvariantCulture, "<E><A KH=\"{0}\" ID=\"inv-{1}\"/><C><T ID=\"1\" SID=\"{2}\"><L P=\"{3}\" N=\"{4}\"/></T></C></E>",
                key, Guid.NewGuid().ToString("N").Substring(0, 8), session.Id, machine.RemoteAssistancePort, machine.IPAddress);
        }

        private static double Number(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static double? OptionalNumber(XAttribute attribute)
        {
            return attribute == null ? (double?)null : Number(attribute.Value);
        }

        private static string[] List(string text)
        {
            return (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
        }

        /// <summary>Reads the WMI objects of a Wmi/wmi element (Instance and Property elements, any case).</summary>
        private static IEnumerable<WmiObject> ReadWmi(XElement owner)
        {
            foreach (XElement wmi in owner.Elements().Where(e => string.Equals(e.Name.LocalName, "Wmi", StringComparison.OrdinalIgnoreCase)))
            {
                foreach (XElement instance in wmi.Elements().Where(e => string.Equals(e.Name.LocalName, "Instance", StringComparison.OrdinalIgnoreCase)))
                {
                    var wmiObject = new WmiObject((string)instance.Attribute("Namespace"), (string)instance.Attribute("Class"));
                    foreach (XElement property in instance.Elements())
                    {
                        wmiObject.Add((string)property.Attribute("Name"), property.Value);
                    }

                    yield return wmiObject;
                }
            }
        }

        private static DateTime MinutesAgo(DateTime started, XAttribute attribute)
        {
            return started.AddMinutes(-Number(attribute == null ? null : attribute.Value));
        }

        private static DateTime? FarmTime(DateTime started, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            return text.StartsWith("-", StringComparison.Ordinal)
                ? started - TimeSpan.Parse(text.Substring(1), CultureInfo.InvariantCulture)
                : DateTime.Parse(text, CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);
        }

        private void LoadSite(XElement site, DateTime started)
        {
            var users = site.Descendants("User").Where(u => u.Attribute("Sid") != null)
                .GroupBy(u => (string)u.Attribute("Sid")).ToDictionary(g => g.Key, g => (string)g.First().Attribute("Name"));
            var icons = site.Descendants("Icons").Elements("Icon").ToDictionary(i => (string)i.Attribute("Uid"), i => i.Value.Trim());
            XElement sessions = site.Element("Sessions");
            foreach (XElement e in site.Element("Machines").Elements("Machine"))
            {
                string dnsName = (string)e.Attribute("DnsName");
                string name = (string)e.Attribute("Name");
                var machine = new Machine
                {
                    Name = name,
                    HostNames = new[] { dnsName, dnsName.Split('.')[0], name.Substring(name.IndexOf('\\') + 1) },
                    Reachable = (string)e.Attribute("PowerState") == "On",
                    IPAddress = (string)e.Attribute("IPAddress"),
                    RemoteAssistancePort = 3389,
                    Cpu = OptionalNumber(e.Attribute("CpuPercent")),
                    DiskTransfers = OptionalNumber(e.Attribute("DiskTransfersPerSecond")),
                    DiskQueue = OptionalNumber(e.Attribute("DiskQueueLength")),
                    Icons = icons,
                };
                machine.Stored.AddRange(ReadWmi(e));
                foreach (XElement p in e.Elements("Processes").Elements("Process"))
                {
                    machine.Processes.Add(new MachineProcess
                    {
                        Id = (int)p.Attribute("Id"), SessionId = (int)p.Attribute("WindowsSessionId"), Name = (string)p.Attribute("Name"),
                        User = (string)p.Attribute("UserName"), MemoryKB = (long?)p.Attribute("MemoryKB") ?? 0, CpuPercent = (int?)p.Attribute("CpuPercent") ?? 0,
                    });
                }

                foreach (XElement w in e.Elements("RunningApplications").Elements("Window"))
                {
                    machine.Windows.Add(new MachineWindow
                    {
                        Handle = (long)w.Attribute("WindowHandle"), SessionId = (int)w.Attribute("WindowsSessionId"), Title = (string)w.Attribute("Title"),
                        ProcessId = (int)w.Attribute("ProcessId"), Responding = (bool?)w.Attribute("Responding") ?? true, Type = (string)w.Attribute("Type"),
                        IconKey = (string)w.Attribute("IconUid"),
                    });
                }

                if (sessions != null)
                {
                    foreach (XElement s in sessions.Elements("Session").Where(s => (string)s.Attribute("MachineUid") == (string)e.Attribute("Uid")))
                    {
                        string user;
                        users.TryGetValue((string)s.Attribute("UserSid") ?? string.Empty, out user);
                        int id = (int?)s.Attribute("WindowsSessionId") ?? 0;
                        var session = new MachineSession
                        {
                            Id = id,
                            Name = ((string)s.Attribute("Protocol") == "RDP" ? "RDP-Tcp#" : "ICA-tcp#") + id.ToString(CultureInfo.InvariantCulture),
                            User = user,
                            State = (string)s.Attribute("State"),
                            LogOnTime = MinutesAgo(started, s.Attribute("StartedMinutesAgo")),
                            RAConnectionString = (string)s.Attribute("RAConnectionString"),
                        };
                        if (s.Attribute("IcaLatency") != null)
                        {
                            session.Counters["LatencyLastRecorded"] = (string)s.Attribute("IcaLatency");
                            session.Counters["LatencySessionAverage"] = (string)s.Attribute("IcaLatency");
                        }

                        machine.Sessions.Add(session);
                    }
                }

                this.All.Add(machine);
            }
        }

        private void LoadFarm(XElement farm, DateTime started)
        {
            var icons = farm.Elements("application").Where(a => a.Element("icon") != null)
                .ToDictionary(a => (string)a.Attribute("BrowserName"), a => a.Element("icon").Value.Trim(), StringComparer.OrdinalIgnoreCase);
            var policies = farm.Elements("policy").Select(p => new MachinePolicy
            {
                Name = (string)p.Attribute("Name"),
                Scope = (string)p.Attribute("Scope"),
                Priority = (int?)p.Attribute("Priority") ?? 1,
                Settings = List((string)p.Attribute("Settings")),
                Accounts = List((string)p.Attribute("Accounts")),
                Servers = List((string)p.Attribute("Servers")),
            }).ToList();
            foreach (XElement e in farm.Elements("server"))
            {
                string fqdn = (string)e.Attribute("ServerFqdn");
                string serverName = (string)e.Attribute("ServerName");
                var machine = new Machine
                {
                    Name = serverName,
                    HostNames = string.IsNullOrEmpty(fqdn) ? new[] { serverName } : new[] { fqdn },
                    Reachable = (bool?)e.Attribute("online") ?? true,
                    IPAddress = List((string)e.Attribute("IPAddresses")).FirstOrDefault(),
                    RemoteAssistancePort = (int?)e.Attribute("RdpPortNumber") ?? 3389,
                    Cpu = OptionalNumber(e.Attribute("cpu")),
                    DiskTransfers = OptionalNumber(e.Attribute("diskTransfers")),
                    DiskQueue = OptionalNumber(e.Attribute("diskQueue")),
                    DiskBytes = OptionalNumber(e.Attribute("diskBytes")),
                    Icons = icons,
                };
                machine.Stored.AddRange(ReadWmi(e));
                machine.Policies.AddRange(policies);
                foreach (XElement s in e.Elements("session"))
                {
                    int id = (int?)s.Attribute("SessionId") ?? 0;
                    string user = (string)s.Attribute("AccountName");
                    var session = new MachineSession
                    {
                        Id = id,
                        Name = (string)s.Attribute("SessionName"),
                        User = user,
                        State = (string)s.Attribute("State"),
                        LogOnTime = FarmTime(started, (string)s.Attribute("LogOnTime")),
                        Profile = s.Element("profile"),
                    };
                    foreach (var counter in new[] { new[] { "latency", "LatencyLastRecorded" }, new[] { "latencyAverage", "LatencySessionAverage" }, new[] { "inputBandwidth", "InputSessionBandwidth" }, new[] { "outputBandwidth", "OutputSessionBandwidth" }, new[] { "roundtrip", "RoundtripTime" } })
                    {
                        if (s.Attribute(counter[0]) != null)
                        {
                            session.Counters[counter[1]] = (string)s.Attribute(counter[0]);
                        }
                    }

                    machine.Sessions.Add(session);
                    foreach (XElement p in s.Elements("process"))
                    {
                        machine.Processes.Add(new MachineProcess
                        {
                            Id = (int)p.Attribute("ProcessId"), SessionId = id, Name = (string)p.Attribute("ProcessName"), User = user,
                            MemoryKB = (long?)p.Attribute("CurrentWorkingSetSize") ?? 0, CpuPercent = (int)Math.Round(Number((string)p.Attribute("PercentCpuLoad"))),
                        });
                    }

                    foreach (XElement w in s.Elements("window"))
                    {
                        machine.Windows.Add(new MachineWindow
                        {
                            Handle = (long)w.Attribute("WindowHandle"), SessionId = id, Title = (string)w.Attribute("Title"), ProcessId = (int)w.Attribute("ProcessId"),
                            Responding = (bool?)w.Attribute("Responding") ?? true, Type = (string)w.Attribute("Type"), IconKey = (string)w.Attribute("app"),
                        });
                    }
                }

                this.All.Add(machine);
            }
        }
    }
}
