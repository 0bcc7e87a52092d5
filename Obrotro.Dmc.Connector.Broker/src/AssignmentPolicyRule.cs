namespace Obrotro.Dmc.Connector.Broker
{
    using BrokerWcf = Wcf;
    using System.Globalization;

    /// <summary>
    /// Holds the common AssignmentPolicyRule data.
    /// </summary>
    public class AssignmentPolicyRule
    {
        /// <summary>
        /// Initializes a new instance of the AssignmentPolicyRule class.
        /// </summary>
        /// <param name="assignmentPolicyRule">The WCF assignment policy rule instance to translate.</param>
        public AssignmentPolicyRule(BrokerWcf.AssignmentPolicyRule assignmentPolicyRule)
        {
            this.DeliveryGroupId = assignmentPolicyRule.DesktopGroupUid.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets or sets the Id of the Delivery Group this rule applies to.
        /// </summary>
        public string DeliveryGroupId { get; set; }
    }
}
