using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Data Contract class for the Director agent command reply for GetDiskOperationSpec
    /// </summary>
    [DataContract]
    public class DiskOperationSpec
    {
        /// <summary>
        /// Gets or sets The Average number of transfers to/from the system per second
        /// </summary>
        [DataMember]
        public double AverageDiskTransfersPerSecond { get; set; }

        /// <summary>
        /// Gets or sets The Average Disk Queue length
        /// </summary>
        [DataMember]
        public int DiskQueueLength { get; set; }
    }
}
