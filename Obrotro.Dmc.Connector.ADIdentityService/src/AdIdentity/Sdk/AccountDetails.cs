namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the wire contract for one account the service has validated. The connector reads none of
    /// its members; the extension data keeps whatever the service sends across a round trip.
    /// </summary>
    [DataContract(Name = "AccountDetails", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public class AccountDetails : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// Gets or sets extension data
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }

            set
            {
                this.extensionDataField = value;
            }
        }
    }
}
