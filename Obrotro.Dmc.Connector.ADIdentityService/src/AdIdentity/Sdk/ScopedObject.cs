namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This is the wire contract for an object that can be placed in a delegated-administration scope.
    /// The connector reads none of its members; the extension data keeps them across a round trip.
    /// </summary>
    [DataContract(Name = "ScopedObject", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.DataModel")]
    public class ScopedObject : IExtensibleDataObject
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
