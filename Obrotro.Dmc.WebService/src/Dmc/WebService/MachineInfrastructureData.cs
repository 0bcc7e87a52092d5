using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Hypervisor and broker status for one machine.
    /// </summary>
    [DataContract]
    public class MachineInfrastructureData
    {
        /// <summary>
        /// Only the machine id is set; the site id and both statuses stay null until assigned.
        /// </summary>
        public MachineInfrastructureData(string machineId)
        {
            MachineId = machineId;
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public HypervisorStatusData HypervisorStatus { get; set; }

        [DataMember]
        public BrokerStatusData BrokerStatus { get; set; }
    }
}
