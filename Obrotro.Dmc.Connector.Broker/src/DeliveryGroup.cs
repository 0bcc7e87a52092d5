namespace Obrotro.Dmc.Connector.Broker
{
    using System;
    using BrokerWcf = Wcf;

    /// <summary>
    /// Delivery Groups describe the common characteristics of Machines and their Users. 
    /// </summary>
    public class DeliveryGroup
    {
        /// <summary>
        /// Initializes a new instance of the DeliveryGroup class.
        /// </summary>
        /// <param name="group">The WCF public desktop group instance to translate.</param>
        public DeliveryGroup(BrokerWcf.DesktopGroup group)
        {
            this.Id = group.Uid;
            this.Name = group.Name;
            this.DisplayName = group.PublishedName;
            // Value is read straight off the nullable converter result, so a desktop kind the
            // converter maps to null throws InvalidOperationException here.
            this.DesktopKind = Converters.DesktopKindEnum[group.DesktopKind].Value;     /* For a DG, This value can never be null */
            // The WCF delivery group Uid stays an int here, while Machine, Session, PrivateDesktop
            // and EntitlementPolicyRule turn the same Uid into an invariant string; compare them
            // through ToString(CultureInfo.InvariantCulture).
            this.DeliveryType = Converters.DeliveryTypeEnum[group.DeliveryType];
            this.SessionSupport = Converters.SessionSupportEnum[group.SessionSupport];
            this.RemotePC = group.IsRemotePC;
            // Group UUID is copied as is; Machine uses Guid.Empty when its group UUID is missing,
            // so that value can match no real group.
            this.Uuid = group.UUID;
        }

        /// <summary>
        /// Gets or sets the id of the Delivery Group.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the Delivery Group.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the display name of the Delivery Group.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the type of this Delivery Group.
        /// </summary>
        public DesktopKind DesktopKind { get; set; }

        /// <summary>
        /// Gets or sets the desktop delivery type.
        /// </summary>
        public DeliveryType DeliveryType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Desktops are shared multi-user or dedicated single-user.
        /// </summary>
        public SessionSupport SessionSupport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the machines are remote PC or not.
        /// </summary>
        public bool RemotePC { get; set; }

        /// <summary>
        /// Gets or sets the UUID for the delivery group.
        /// </summary>
        public Guid Uuid { get; set; }
    }
}
