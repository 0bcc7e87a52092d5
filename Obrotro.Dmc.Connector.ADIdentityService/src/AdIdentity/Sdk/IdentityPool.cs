namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the wire contract for an identity pool. The connector reads none of its members; the
    /// extension data keeps whatever the service sends across a round trip.
    /// </summary>
    [DataContract(Name = "IdentityPool", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public class IdentityPool : IExtensibleDataObject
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
