/*
 * Pairs a user id with the farm session resource that user is on; the resource stays null until
 * assigned.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class UserIMAVirtualResourceData
    {
        public UserIMAVirtualResourceData()
        {
        }

        public UserIMAVirtualResourceData(string userId)
        {
            UserId = userId;
        }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public IMAVirtualResourceData VirtualResource { get; set; }
    }
}
