/*
 * Serializable record pairing a farm and session identifier with a latency value; the constructor
 * only copies its three arguments, and the parameterless one leaves them at defaults.
 */
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class IMALatencyData
    {
        public IMALatencyData()
        {
        }

        public IMALatencyData(string farmId, string sessionId, int latency)
        {
            FarmId = farmId;
            SessionId = sessionId;
            Latency = latency;
        }

        [DataMember]
        public string FarmId { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public int Latency { get; set; }
    }
}
