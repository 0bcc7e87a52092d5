namespace Obrotro.Dmc.Connector.Broker
{
    using System.Globalization;
    using BrokerWcf = Wcf;

    /// <summary>
    /// Holds the common PrivateDesktop data.
    /// </summary>
    public class PrivateDesktop
    {
        /// <summary>
        /// Initializes a new instance of the PrivateDesktop class.
        /// </summary>
        /// <param name="privateDesktop">The WCF private desktop instance to translate.</param>
        public PrivateDesktop(BrokerWcf.PrivateDesktop privateDesktop)
        {
            // The machine Uid stays an int here, though Machine.Id exposes the same Uid as a
            // string.
            this.MachineUid = privateDesktop.Uid;
            // Invariant formatting keeps this Id comparable with Machine.DeliveryGroupId and
            // Session.DeliveryGroupId.
            this.DeliveryGroupId = privateDesktop.DesktopGroupUid.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets Id of the machine this entitlement applies to
        /// </summary>
        public int MachineUid { get; private set; }

        /// <summary>
        /// Gets or sets the Uid of the Delivery Group this entitlement applies to.
        /// </summary>
        public string DeliveryGroupId { get; set; }
    }
}
