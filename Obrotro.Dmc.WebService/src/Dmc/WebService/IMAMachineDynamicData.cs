/*
 * Builds a serializable snapshot of one server's dynamic state from a farm server record and its
 * load reading. It holds the server name, the farm id, the server's IP addresses wrapped in a
 * collection, the load scaled down by 100, and the spooler health. The enum health value is
 * exposed on the wire through a string property.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Obrotro.XenApp.Commands;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMAMachineDynamicData
    {
        /// <summary>
        /// With this constructor, every member stays null and SpoolHealth keeps its default value
        /// until it is assigned.
        /// </summary>
        public IMAMachineDynamicData()
        {
        }

        public IMAMachineDynamicData(string farmId, XAServer server, XAServerLoad serverLoad)
        {
            MachineId = server.ServerName;
            FarmId = farmId;
            IPAddresses = new Collection<string>(server.IPAddresses);
            // Integer division by 100 truncates the load. For example, 7550 becomes 75.
            LoadEvaluatorData = new LoadEvaluatorData { TotalLoad = serverLoad.Load / 100u };
            // An unknown spooler state is reported as unhealthy.
            SpoolHealth = !server.IsSpoolerHealthy.HasValue ? SpoolHealth.NotReady : (server.IsSpoolerHealthy.Value ? SpoolHealth.Ready : SpoolHealth.NotReady);
        }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string FarmId { get; set; }

        [DataMember]
        public Collection<string> IPAddresses { get; set; }

        [DataMember]
        public LoadEvaluatorData LoadEvaluatorData { get; set; }

        /// <summary>
        /// This has no DataMember attribute, so it reaches the wire only through SpoolHealthString.
        /// </summary>
        public SpoolHealth SpoolHealth { get; set; }
        [DataMember(Name = "SpoolHealth")]
        public string SpoolHealthString
        {
            get { return SpoolHealth.ToString(); }
            // Only exact enum names deserialize; other text throws.
            set { SpoolHealth = (SpoolHealth)System.Enum.Parse(typeof(SpoolHealth), value); }
        }
    }
}
