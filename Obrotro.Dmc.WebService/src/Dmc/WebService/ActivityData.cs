namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Resource activity data
    /// </summary>
    [DataContract]
    public class ActivityData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData"/> class.
        /// </summary>
        public ActivityData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityData"/> class.
        /// </summary>
        /// <param name="resourceId">resource Id</param>
        /// <param name="networkUtilizationPercentage">network Utilization Percentage</param>
        /// <param name="latencyMillisecond">latency millisecond</param>
        /// <param name="memoryPercentage">memory percentage</param>
        /// <param name="cpuUtilizationPercentage">cpu utilization percentage</param>
        public ActivityData(string resourceId, ulong networkUtilizationPercentage, long latencyMillisecond, ulong memoryPercentage, ulong cpuUtilizationPercentage)
        {
            this.ResourceId = resourceId;
            // The constructor parameter names differ from the properties: network utilization goes
            // into Bandwidth and latency goes into Latency.
            this.Bandwidth = networkUtilizationPercentage;
            this.Latency = latencyMillisecond;
            this.MemoryUtilization = memoryPercentage;
            this.CpuUtilization = cpuUtilizationPercentage;
        }

        /// <summary>
        /// Gets or sets the resource Id
        /// </summary>
        [DataMember]
        public string ResourceId { get; set; }

        /// <summary>
        /// Gets or sets the cpu utilization percentage
        /// </summary>
        [DataMember]
        public ulong CpuUtilization { get; set; }

        /// <summary>
        /// Gets or sets the memory utilization percentage
        /// </summary>
        [DataMember]
        public ulong MemoryUtilization { get; set; }

        /// <summary>
        /// Gets or sets the latency in milliseconds
        /// </summary>
        [DataMember]
        public long Latency { get; set; }

        /// <summary>
        /// Gets or sets the network utilization percentage
        /// </summary>
        [DataMember]
        public ulong Bandwidth { get; set; }
    }
}
