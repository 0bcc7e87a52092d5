/*
 * Serializable summary of a delivery group for a given site, optionally seen through one machine.
 * The constructor takes the machine's display name when it is non-empty and otherwise falls back
 * to the group's. It classes single-session groups as VDI and all others as RDS. SessionType
 * travels as its enum name through SessionTypeString.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [KnownType(typeof(MachinePrimaryData))]
    [KnownType(typeof(DeliveryGroupData))]
    [DataContract]
    public class FMAVirtualResourceData
    {
        public FMAVirtualResourceData()
        {
        }

        public FMAVirtualResourceData(string siteId, DeliveryGroup deliveryGroup, Machine machine)
        {
            SiteId = siteId;
            DeliveryGroupId = deliveryGroup.Id.ToString(CultureInfo.InvariantCulture);
            DeliveryGroupName = deliveryGroup.Name;
            DisplayName = machine == null || string.IsNullOrEmpty(machine.DisplayName) ? deliveryGroup.DisplayName : machine.DisplayName;
            SessionType = deliveryGroup.SessionSupport.Equals(SessionSupport.SingleSession) ? FMASessionType.VDI : FMASessionType.RDS;
        }

        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string DeliveryGroupId { get; set; }

        [DataMember]
        public string DeliveryGroupName { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        public FMASessionType SessionType { get; set; }
        [DataMember(Name = "SessionType")]
        public string SessionTypeString
        {
            get { return SessionType.ToString(); }
            // Enum.Parse throws on null or on a name that is not an FMASessionType member, so
            // incoming data must carry a valid name.
            set { SessionType = (FMASessionType)Enum.Parse(typeof(FMASessionType), value); }
        }
    }
}
