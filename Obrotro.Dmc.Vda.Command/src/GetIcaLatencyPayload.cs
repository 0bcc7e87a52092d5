using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Payload for the Director agent command to get the latency information
    /// </summary>
    [DataContract]
    public class GetIcaLatencyPayload
    {
        /// <summary>
        /// Gets or sets the name of the user whose latency information is queried for.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
