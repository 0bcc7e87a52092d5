namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply Connection latency data and latency range
    /// </summary>
    [DataContract]
    public class LatencyData
    {
        /// <summary>
        /// Gets or sets SiteId value
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets sessionId value
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets latency value
        /// </summary>
        [DataMember]
        public int Latency { get; set; }

        /// <summary>
        /// Initializes a new instance of the LatencyData class.
        /// </summary>
        /// <param name="sessionId">SessionId of the desired session</param>
        /// <param name="siteId">SiteId</param>
        /// <param name="latency">Latency value</param>
        public LatencyData(string sessionId, string siteId, int latency)
        {
            // There is no parameterless constructor; the data contract serializer creates
            // instances without running a constructor.
            this.SessionId = sessionId;
            this.SiteId = siteId;
            this.Latency = latency;
        }
    }
}
