// Stands in for the agent plug-ins on a machine (VDA) that the broker's synchronous machine
// commands reach: the "DirectorPlugin" category (Windows session ids, ICA latency, disk and metric
// values, running applications and processes, ending them, icons, remote-assistance connection
// strings; payloads of Obrotro.Dmc.Vda.Command written with its SerializerUtil) and the "WmiProxy" category (WMI
// selects of the machine's WMI objects and ICA session counters, and method calls answered by them, commands named in the
// site's Config/WMIProxyConfig.xml), answered from and changing the machine's own state in the site model.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using Obrotro.Dmc.Vda.Command;

    /// <summary>
    /// The answer of one command: a PluginSynchronousMessageSuccessStatus name, the reply payload
    /// and, on failure, the error text.
    /// </summary>
    internal sealed class CommandResult
    {
        public string Status { get; set; }
        public byte[] Data { get; set; }
        public string Error { get; set; }

        public static CommandResult Ok(byte[] data)
        {
            return new CommandResult { Status = "Ok", Data = data };
        }

        public static CommandResult Fail(string error)
        {
            return new CommandResult { Status = "Fail", Error = error };
        }
    }

    /// <summary>
    /// The plug-ins of one machine.
    /// </summary>
    internal sealed class MachineAgent
    {
        private const int ErrorSuccess = 0;
        private const int ErrorInvalidParameter = 87;
        private const int ErrorNotFound = 1168;

        private readonly SiteModel model;
        private readonly Machine machine;
        private readonly string wmiProxyConfigPath;

        public MachineAgent(SiteModel model, Machine machine, string wmiProxyConfigPath)
        {
            this.model = model;
            this.machine = machine;
            this.wmiProxyConfigPath = wmiProxyConfigPath;
        }

        /// <summary>
        /// Runs one command of a category on the machine.
        /// </summary>
        public CommandResult Execute(string category, string command, byte[] data)
        {
            switch (category)
            {
                case CommandNameConstants.PluginName:
                    return this.DirectorPlugin(command, data);
                case "WmiProxy":
                    return this.WmiProxy(command, data);
                default:
                    return new CommandResult { Status = "InvalidCommand", Error = "No plug-in of category " + category + " on " + this.machine.Name };
            }
        }

        private IEnumerable<Session> Sessions
        {
            get { return this.model.Sessions.Where(s => s.MachineUid == this.machine.Uid); }
        }

        private Session SessionOf(string sessionId)
        {
            int id;
            return int.TryParse(this.WindowsSessionIdOf(sessionId), NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
                ? this.Sessions.FirstOrDefault(s => s.WindowsSessionId == id)
                : null;
        }

        /// <summary>
        /// The console names a session by its broker session key, which the agent turns into the
        /// Windows session id of its session with that key; a number stands as it is.
        /// </summary>
        private string WindowsSessionIdOf(string sessionId)
        {
            Guid key;
            var session = Guid.TryParse(sessionId, out key) ? this.Sessions.FirstOrDefault(s => s.SessionKey == key) : null;
            return session == null ? sessionId : session.WindowsSessionId.ToString(CultureInfo.InvariantCulture);
        }

        private CommandResult DirectorPlugin(string command, byte[] data)
        {
            switch (command)
            {
                case CommandNameConstants.GetWindowsSessionId:
                {
                    var payload = SerializerUtil.DeserializePayload<GetWindowsSessionIdPayload>(data);
                    var session = this.Sessions.FirstOrDefault(s => s.SessionKey == payload.BrokerSessionKey);
                    return session == null
                        ? CommandResult.Fail("No session " + payload.BrokerSessionKey + " on " + this.machine.Name)
                        : CommandResult.Ok(SerializerUtil.SerializePayload(new GetWindowsSessionIdReply { WindowsSessionId = (uint)session.WindowsSessionId }));
                }

                case CommandNameConstants.GetIcaLatency:
                {
                    var payload = SerializerUtil.DeserializePayload<GetIcaLatencyPayload>(data);
                    var session = this.Sessions.FirstOrDefault(s => s.State == "Active" && this.IsUser(s, payload.UserName))
                        ?? this.Sessions.FirstOrDefault(s => this.IsUser(s, payload.UserName));
                    return session == null
                        ? CommandResult.Fail("No session of " + payload.UserName + " on " + this.machine.Name)
                        : CommandResult.Ok(SerializerUtil.SerializePayload(new GetIcaLatencyReply { Latency = session.State == "Active" ? session.IcaLatency : 0 }));
                }

                case CommandNameConstants.GetDiskOperationSpec:
                    return CommandResult.Ok(SerializerUtil.SerializePayload(new DiskOperationSpec
                    {
                        AverageDiskTransfersPerSecond = this.machine.DiskTransfersPerSecond,
                        DiskQueueLength = this.machine.DiskQueueLength,
                    }));

                case CommandNameConstants.GetMachineMetricValues:
                    return CommandResult.Ok(SerializerUtil.SerializePayload(new MachineMetrics
                    {
                        PercentageMemoryUsage = this.machine.MemoryPercent,
                        PercentageProcessorUsage = this.machine.CpuPercent,
                    }));

                case CommandNameConstants.EnumerateTasks:
                {
                    var payload = SerializerUtil.DeserializePayload<EnumerateTasksPayload>(data);
                    var windows = this.machine.RunningApplications.Where(w => w.WindowsSessionId.ToString(CultureInfo.InvariantCulture) == this.WindowsSessionIdOf(payload.SessionId));
                    return CommandResult.Ok(SerializerUtil.SerializePayload(new Collection<Obrotro.Dmc.Vda.Command.RunningApplication>(windows.Select(w => new Obrotro.Dmc.Vda.Command.RunningApplication
                    {
                        Title = w.Title,
                        WindowHandle = new IntPtr(w.WindowHandle),
                        Status = w.Responding,
                        ProcessId = w.ProcessId,
                        ApplicationType = BrokerRecords.Enum<AppType>(w.Type ?? "Local"),
                    }).ToList())));
                }

                case CommandNameConstants.EndApplication:
                {
                    var payload = SerializerUtil.DeserializePayload<EndApplicationPayload>(data);
                    var window = this.Window(payload.ApplicationId, payload.SessionId);
                    if (window != null)
                    {
                        // Ending the task closes its window and ends its process.
                        this.machine.RunningApplications.Remove(window);
                        this.machine.Processes.RemoveAll(p => p.Id == window.ProcessId);
                    }

                    return CommandResult.Ok(SerializerUtil.SerializePayload(new EndApplicationReply { ErrorCode = window == null ? ErrorNotFound : ErrorSuccess }));
                }

                case CommandNameConstants.GetApplicationIcon:
                {
                    var payload = SerializerUtil.DeserializePayload<GetApplicationIconPayload>(data);
                    var window = this.Window(payload.ApplicationId, payload.SessionId);
                    var icon = window == null ? null : this.model.Icons.FirstOrDefault(i => i.Uid == window.IconUid);
                    return window == null
                        ? CommandResult.Fail("No window " + payload.ApplicationId + " in session " + payload.SessionId)
                        : CommandResult.Ok(SerializerUtil.SerializePayload(new GetApplicationIconReply { Icon = icon == null ? new byte[0] : Convert.FromBase64String(icon.Data.Trim()) }));
                }

                case CommandNameConstants.EnumerateProcesses:
                {
                    var payload = SerializerUtil.DeserializePayload<EnumerateTasksPayload>(data);
                    var processes = this.machine.Processes.Where(p => string.IsNullOrEmpty(payload.SessionId) || p.WindowsSessionId.ToString(CultureInfo.InvariantCulture) == this.WindowsSessionIdOf(payload.SessionId));
                    return CommandResult.Ok(SerializerUtil.SerializePayload(new Collection<RunningProcess>(processes.Select(p => new RunningProcess
                    {
                        ProcessId = p.Id,
                        SessionId = p.WindowsSessionId,
                        ProcessName = p.Name,
                        UserName = p.UserName,
                        MemoryPrivateInKB = p.MemoryKB,
                        CpuUsagePercent = p.CpuPercent,
                    }).ToList())));
                }

                case CommandNameConstants.EndProcess:
                {
                    var payload = SerializerUtil.DeserializePayload<EndProcessPayload>(data);
                    bool ended = this.machine.Processes.RemoveAll(p => p.Id == payload.ProcessId && p.WindowsSessionId != 0) > 0;
                    if (ended)
                    {
                        this.machine.RunningApplications.RemoveAll(w => w.ProcessId == payload.ProcessId);
                    }

                    return CommandResult.Ok(SerializerUtil.SerializePayload(new EndProcessReply { ErrorCode = ended ? ErrorSuccess : ErrorInvalidParameter }));
                }

                case CommandNameConstants.GetRAConnectionString:
                {
                    var payload = SerializerUtil.DeserializePayload<GetRAConnectionStringPayload>(data);
                    var session = this.SessionOf(payload.SessionId);
                    return session == null || session.State != "Active"
                        ? CommandResult.Fail("No active session " + payload.SessionId + " on " + this.machine.Name)
                        : CommandResult.Ok(SerializerUtil.SerializePayload(new GetRAConnectionStringReply { RAConnectionString = session.RAConnectionString }));
                }

                default:
                    return new CommandResult { Status = "InvalidCommand", Error = "The DirectorPlugin has no command " + command };
            }
        }

        private bool IsUser(Session session, string userName)
        {
            var user = this.model.FindUser(session.UserSid);
            return user != null && userName != null &&
                (string.Equals(user.Name, userName, StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(user.Name.Split('\\').Last(), userName.Split('\\').Last(), StringComparison.OrdinalIgnoreCase) ||
                 string.Equals(user.Upn, userName, StringComparison.OrdinalIgnoreCase));
        }

        private RunningApplication Window(ulong handle, string windowsSessionId)
        {
            return this.machine.RunningApplications.FirstOrDefault(w => (ulong)w.WindowHandle == handle &&
                (string.IsNullOrEmpty(windowsSessionId) || w.WindowsSessionId.ToString(CultureInfo.InvariantCulture) == this.WindowsSessionIdOf(windowsSessionId)));
        }

        /// <summary>
        /// A WMI select: the command names a class (WMIProxyConfig.xml); the reply is one
        /// dictionary of property values per matching instance.
        /// </summary>
        private CommandResult WmiProxy(string command, byte[] data)
        {
            XElement entry = null;
            if (File.Exists(this.wmiProxyConfigPath))
            {
                entry = XDocument.Load(this.wmiProxyConfigPath).Descendants()
                    .FirstOrDefault(e => (e.Name.LocalName == "WMISelect" || e.Name.LocalName == "WMICall") &&
                        string.Equals((string)e.Element("Command"), command, StringComparison.OrdinalIgnoreCase));
            }

            if (entry == null)
            {
                return new CommandResult { Status = "InvalidCommand", Error = "The WmiProxy has no command " + command };
            }

            if (entry.Name.LocalName == "WMICall")
            {
                return this.WmiCall(entry, Deserialize<WmiCallPayload>(data));
            }

            var payload = Deserialize<WmiSelectPayload>(data);
            string className = (string)entry.Element("ClassName");
            var instances = this.machine.Wmi.Concat(this.IcaSessionCounters()).Where(i => string.Equals(i.Class, className, StringComparison.OrdinalIgnoreCase) && Where(i, payload.WhereClause));
            var replies = instances.Select(i => new WmiProxySelectReply
            {
                Result = i.Properties
                    .Where(p => payload.Attributes == null || payload.Attributes.Count == 0 || payload.Attributes.Contains(p.Name, StringComparer.OrdinalIgnoreCase))
                    .ToDictionary(p => p.Name, p => Typed(p)),
            }).ToList();
            return CommandResult.Ok(Serialize(replies));
        }

        /// <summary>
        /// The ICA session performance counters (Win32_PerfFormattedData_ObrotroICA_ICASession): one
        /// instance per active ICA session, named "&lt;session name&gt; (&lt;user&gt;)" with a space
        /// for the session name's '#' ("ICA-tcp 2 (LAB\alice)"), its latency the session's ICA latency.
        /// </summary>
        private IEnumerable<WmiInstance> IcaSessionCounters()
        {
            foreach (var session in this.Sessions.Where(s => s.State == "Active" && s.Protocol != "RDP"))
            {
                var user = this.model.FindUser(session.UserSid);
                string latency = session.IcaLatency.ToString(CultureInfo.InvariantCulture);
                var instance = new WmiInstance { Namespace = @"root\cimv2", Class = "Win32_PerfFormattedData_ObrotroICA_ICASession" };
                instance.Properties.Add(new WmiProperty { Name = "Name", Value = "ICA-tcp " + session.WindowsSessionId.ToString(CultureInfo.InvariantCulture) + " (" + (user == null ? session.UserSid : user.Name) + ")" });
                instance.Properties.Add(new WmiProperty { Name = "LatencyLastRecorded", Type = "uint32", Value = latency });
                instance.Properties.Add(new WmiProperty { Name = "LatencySessionAverage", Type = "uint32", Value = latency });
                instance.Properties.Add(new WmiProperty { Name = "InputSessionBandwidth", Type = "uint32", Value = "0" });
                instance.Properties.Add(new WmiProperty { Name = "OutputSessionBandwidth", Type = "uint32", Value = "0" });
                yield return instance;
            }
        }

        /// <summary>
        /// A method call: the machine's instance of the class whose properties hold the values of
        /// the call's input parameters (those it names) gives the output parameters, ReturnValue 0.
        /// </summary>
        private CommandResult WmiCall(XElement entry, WmiCallPayload payload)
        {
            string className = (string)entry.Element("ClassName"), method = (string)entry.Element("Method");
            if (className == "Obrotro_PvDPool" && method == "Reset")
            {
                return this.ResetPersonalVDisk();
            }

            var input = payload.CallData ?? new Dictionary<string, object>();
            var instance = this.machine.Wmi.FirstOrDefault(i => string.Equals(i.Class, className, StringComparison.OrdinalIgnoreCase) &&
                i.Properties.All(p => !input.ContainsKey(p.Name) || string.Equals(Convert.ToString(input[p.Name], CultureInfo.InvariantCulture), p.Value, StringComparison.OrdinalIgnoreCase)) &&
                input.Keys.Any(k => i.Properties.Any(p => p.Name == k)));
            if (instance == null)
            {
                return CommandResult.Fail(string.Format(CultureInfo.InvariantCulture, "{0}.{1} has no answer on {2} for {3}", className, method, this.machine.Name, string.Join(", ", input.Select(p => p.Key + "=" + p.Value))));
            }

            var output = instance.Properties.Where(p => !input.ContainsKey(p.Name)).ToDictionary(p => p.Name, p => Typed(p));
            output["ReturnValue"] = 0u;
            return CommandResult.Ok(Serialize(new WmiCallResultSet { Result = output }));
        }

        /// <summary>
        /// Obrotro_PvDPool.Reset resets the machine's personal vDisk: the applications the user
        /// installed are removed (CurrentAppSizeBytes becomes 0), ReturnValue 0. A machine without
        /// a personal vDisk pool fails the call, as WMI does.
        /// </summary>
        private CommandResult ResetPersonalVDisk()
        {
            var pool = this.machine.Wmi.FirstOrDefault(i => i.Class == "Obrotro_PvDPool");
            if (pool == null)
            {
                return CommandResult.Fail("No personal vDisk on " + this.machine.Name);
            }

            foreach (var used in pool.Properties.Where(p => p.Name == "CurrentAppSizeBytes"))
            {
                used.Value = "0";
            }

            return CommandResult.Ok(Serialize(new WmiCallResultSet { Result = new Dictionary<string, object> { { "ReturnValue", (uint)ErrorSuccess } } }));
        }

        /// <summary>A WQL where clause of Name = 'value' terms joined by AND.</summary>
        private static bool Where(WmiInstance instance, string whereClause)
        {
            // WQL, which WMI queries use, supports OR, LIKE and ordering comparisons. This stub
            // splits the clause only on AND and reads each term as one property compared with =,
            // <> or != against the rest of the term as a case-insensitive string. OR and LIKE are
            // therefore not evaluated as operators, and a term the pattern cannot read makes the
            // instance not match.
            if (string.IsNullOrWhiteSpace(whereClause))
            {
                return true;
            }

            foreach (string term in Regex.Split(whereClause, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                var match = Regex.Match(term.Trim(), @"^(\w+)\s*(=|<>|!=)\s*'?(.*?)'?$");
                if (!match.Success)
                {
                    return false;
                }

                var property = instance.Properties.FirstOrDefault(p => string.Equals(p.Name, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                bool equal = property != null && string.Equals(property.Value, match.Groups[3].Value, StringComparison.OrdinalIgnoreCase);
                if (equal != (match.Groups[2].Value == "="))
                {
                    return false;
                }
            }

            return true;
        }

        private static object Typed(WmiProperty property)
        {
            switch ((property.Type ?? "string").ToLowerInvariant())
            {
                case "uint32":
                    return uint.Parse(property.Value, CultureInfo.InvariantCulture);
                case "uint64":
                    return ulong.Parse(property.Value, CultureInfo.InvariantCulture);
                case "sint32":
                    return int.Parse(property.Value, CultureInfo.InvariantCulture);
                case "boolean":
                    return bool.Parse(property.Value);
                case "real64":
                    return double.Parse(property.Value, CultureInfo.InvariantCulture);
                default:
                    return property.Value;
            }
        }

        private static T Deserialize<T>(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        private static byte[] Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(T), new[] { typeof(string[]), typeof(ushort[]) }).WriteObject(stream, value);
                return stream.ToArray();
            }
        }

        /// <summary>The WMI proxy plug-in's select request.</summary>
        [DataContract(Name = "WmiSelectPayload", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.WmiProxyPlugin")]
        private sealed class WmiSelectPayload
        {
            [DataMember] public List<string> Attributes { get; set; }
            [DataMember] public string WhereClause { get; set; }
        }

        /// <summary>The WMI proxy plug-in's call request.</summary>
        [DataContract(Name = "WmiCallPayload", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.WmiProxyPlugin")]
        private sealed class WmiCallPayload
        {
            [DataMember(Name = "callData")] public Dictionary<string, object> CallData { get; set; }
            [DataMember] public string InstancePath { get; set; }
        }

        /// <summary>The WMI proxy plug-in's call reply: the output parameters by name.</summary>
        [DataContract(Name = "WmiCallResultSet", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.WmiProxyPlugin")]
        private sealed class WmiCallResultSet
        {
            [DataMember] public Dictionary<string, object> Result { get; set; }
        }

        /// <summary>One instance of the WMI proxy plug-in's select reply.</summary>
        [DataContract(Name = "WmiProxySelectReply", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.WmiProxyPlugin")]
        private sealed class WmiProxySelectReply
        {
            [DataMember] public Dictionary<string, object> Result { get; set; }
        }
    }
}
