using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// One process entry returned by EnumerateProcesses.
    /// </summary>
    [DataContract]
    public class RunningProcess
    {
        [DataMember]
        public int ProcessId { get; set; }

        /// <summary>
        /// Numeric here, while the payloads carry session IDs as strings.
        /// </summary>
        [DataMember]
        public int SessionId { get; set; }

        [DataMember]
        public string ProcessName { get; set; }

        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets MemoryPrivateInKB.
        /// </summary>
        [DataMember]
        public int MemoryPrivateInKB { get; set; }

        /// <summary>
        /// Gets or sets CPU usage in percent.
        /// </summary>
        [DataMember]
        public int CpuUsagePercent { get; set; }
    }
}
