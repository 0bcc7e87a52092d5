/*
 * Wraps a broker delivery group as a serializable virtual-resource record for a site, reusing the
 * base type's construction with no machine.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class DeliveryGroupData : FMAVirtualResourceData
    {
        public DeliveryGroupData()
        {
        }

        public DeliveryGroupData(string siteId, DeliveryGroup deliveryGroup)
            : base(siteId, deliveryGroup, null)
        {
        }
    }
}
