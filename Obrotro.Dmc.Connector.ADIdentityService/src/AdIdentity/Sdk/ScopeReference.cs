namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the wire contract for a reference to a delegated-administration scope. The connector
    /// reads none of its members; the extension data keeps them across a round trip.
    /// </summary>
    [DataContract(Name = "ScopeReference", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ScopeReference : IExtensibleDataObject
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
