/*
 * Reports a machine's CPU and memory usage in a site as whole numbers; the type holds values only
 * and computes nothing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class MachineUtilizationData
    {
        public MachineUtilizationData()
        {
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public int CpuUsage { get; set; }

        [DataMember]
        public int MemoryUsage { get; set; }
    }
}
