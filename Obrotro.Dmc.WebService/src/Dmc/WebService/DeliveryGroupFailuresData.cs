/*
 * Carries a delivery group's id, name and failure count as a serializable record; the count starts
 * at zero until set.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class DeliveryGroupFailuresData
    {
        [DataMember]
        public string DeliveryGroupId { get; set; }

        [DataMember]
        public string DeliveryGroupName { get; set; }

        [DataMember]
        public int NumberOfFailures { get; set; }

        public DeliveryGroupFailuresData()
        {
        }
    }
}
