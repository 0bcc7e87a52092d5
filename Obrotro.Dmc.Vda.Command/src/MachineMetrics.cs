using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Data Contract class for Machine Performance Metrics
    /// </summary>
    [DataContract]
    public class MachineMetrics
    {
        /// <summary>
        /// Gets or sets percentage memory usage
        /// </summary>
        [DataMember]
        public int PercentageMemoryUsage { get; set; }

        /// <summary>
        /// Gets or sets percentage processor usage
        /// </summary>
        [DataMember]
        public int PercentageProcessorUsage { get; set; }
    }
}
