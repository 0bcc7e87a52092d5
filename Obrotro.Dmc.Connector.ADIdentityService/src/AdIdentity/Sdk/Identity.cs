namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the wire contract for one AD computer identity. IdentityInPool extends it with the pool it
    /// belongs to, so it stays an unsealed data contract.
    /// </summary>
    [DataContract(Name = "Identity", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public class Identity : IExtensibleDataObject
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
