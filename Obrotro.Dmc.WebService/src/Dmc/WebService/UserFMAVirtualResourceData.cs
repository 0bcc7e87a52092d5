/*
 * Pairs a user id with one virtual resource. The KnownType attributes let the serializer carry a
 * delivery group or machine record in the base-typed VirtualResource property.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [KnownType(typeof(DeliveryGroupData))]
    [KnownType(typeof(MachinePrimaryData))]
    [DataContract]
    public class UserFMAVirtualResourceData
    {
        public UserFMAVirtualResourceData()
        {
        }

        public UserFMAVirtualResourceData(string userId)
        {
            UserId = userId;
        }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public FMAVirtualResourceData VirtualResource { get; set; }
    }
}
