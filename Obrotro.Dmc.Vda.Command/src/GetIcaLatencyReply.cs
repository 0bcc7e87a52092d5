/*
 * Reply contract carrying one integer latency value for GetIcaLatency.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    [DataContract]
    public class GetIcaLatencyReply
    {
        [DataMember]
        public int Latency { get; set; }
    }
}
