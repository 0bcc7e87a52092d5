/*
 * Holds one metadata entry as a Property name and its Value string, a data contract that
 * ServiceInstance carries in arrays; ExtensionData keeps unrecognised members across a deserialize
 * and serialize cycle.
 */
namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Metadata", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private string PropertyField;

        private string ValueField;

        /// <summary>
        /// Without an explicit Name, the property name is the element name on the wire, so renaming
        /// Property or Value changes the contract.
        /// </summary>
        [DataMember]
        public string Property
        {
            get
            {
                return this.PropertyField;
            }

            set
            {
                this.PropertyField = value;
            }
        }

        [DataMember]
        public string Value
        {
            get
            {
                return this.ValueField;
            }

            set
            {
                this.ValueField = value;
            }
        }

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
