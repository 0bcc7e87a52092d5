namespace Obrotro.Dmc.Connector.Broker
{
    using BrokerWcf = Wcf;
    using System.Globalization;

    /// <summary>
    /// Holds the common EntitlementPolicyRule data.
    /// </summary>
    public class EntitlementPolicyRule
    {
        /// <summary>
        /// Initializes a new instance of the EntitlementPolicyRule class.
        /// </summary>
        /// <param name="entitlementPolicyRule">The WCF entitlement policy rule instance to translate.</param>
        public EntitlementPolicyRule(BrokerWcf.EntitlementPolicyRule entitlementPolicyRule)
        {
            // Formatted with the invariant culture so the string matches the Ids that Machine,
            // Session and PrivateDesktop produce for the same group.
            this.DeliveryGroupId = entitlementPolicyRule.DesktopGroupUid.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets or sets the Id of the Delivery Group this rule applies to.
        /// </summary>
        public string DeliveryGroupId { get; set; }
    }
}
