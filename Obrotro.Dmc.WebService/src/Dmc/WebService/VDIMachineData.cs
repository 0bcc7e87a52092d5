/*
 * Extends the machine primary record for VDI machines with a flag saying whether the delivery
 * group's desktops are shared.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class VDIMachineData : MachinePrimaryData
    {
        public VDIMachineData()
        {
        }

        public VDIMachineData(string siteId, Session session, Machine machine, DeliveryGroup deliveryGroup)
            : base(siteId, session, machine, deliveryGroup)
        {
            // True only for the Shared desktop kind, false for any other. It runs after the base
            // constructor has filled the machine fields.
            GroupAssignment = deliveryGroup.DesktopKind == DesktopKind.Shared;
        }

        [DataMember]
        public bool GroupAssignment { get; set; }
    }
}
