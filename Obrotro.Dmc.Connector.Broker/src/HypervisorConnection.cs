using System;
using System.Globalization;

namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Provides hypervisor connection information.
    /// </summary>
    public class HypervisorConnection
    {
        /// <summary>
        /// Creates a hypervisor connection from the broker WCF hosting unit value.
        /// </summary>
        /// <param name="hostingUnit">broker WCF hostingUnit value, may not be null</param>
        public HypervisorConnection(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection hostingUnit)
        {
            // The Id uses the invariant culture so the string does not change with the console's
            // regional settings.
            Id = hostingUnit.Uid.ToString(CultureInfo.InvariantCulture);
            Name = hostingUnit.Name;
            HostingUnitServiceConnectionId = hostingUnit.HypHypervisorConnectionUid;
            // Throws if the broker reports a state that has no entry in the converter map.
            State = Converters.HypervisorConnectionStateEnum[hostingUnit.State];
            Capabilities = hostingUnit.Capabilities;
        }

        /// <summary>
        /// Gets or sets a connection id.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets a connection name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a hosting unit service connection id.
        /// </summary>
        public Guid HostingUnitServiceConnectionId { get; set; }

        /// <summary>
        /// Gets or sets a connection state.
        /// </summary>
        public HypervisorConnectionState State { get; set; }

        /// <summary>
        /// Gets or sets a connection capability list.
        /// </summary>
        public string[] Capabilities { get; set; }

        /// <summary>
        /// Indicates if the Create Alerts capability is supported by this hosting unit connection.
        /// </summary>
        /// <returns>true if supported else false.</returns>
        public bool IsAlertsCapabilitySupported()
        {
            // A null capability list means no alert support rather than an error.
            var value = Capabilities == null ? null : Array.Find(Capabilities, (string capability) =>
            {
                // Capability names are compared to the enum member names, ignoring case, so
                // renaming a Capability member changes which broker strings match.
                var AlertTypes = new[] { Capability.AlertCPU.ToString(), Capability.AlertDisk.ToString(), Capability.AlertNetwork.ToString(), Capability.AlertMemory.ToString() };
                return (0 == string.Compare(capability, AlertTypes[0], StringComparison.OrdinalIgnoreCase)) ||
                       (0 == string.Compare(capability, AlertTypes[1], StringComparison.OrdinalIgnoreCase)) || 
                       (0 == string.Compare(capability, AlertTypes[2], StringComparison.OrdinalIgnoreCase)) || 
                       (0 == string.Compare(capability, AlertTypes[3], StringComparison.OrdinalIgnoreCase));
            });
            // Array.Find returns null when nothing matches, so any one of the four alert
            // capabilities is enough for true.
            return (value == null) ? false : true;
        }
    }
}
