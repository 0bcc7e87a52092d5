using System.Runtime.Serialization;

namespace Obrotro.AdIdentity.Sdk
{
    /// <summary>
    /// The return data object is used to specify the information to be returned on success of an API. 
    /// This serialized string can be sent back as AdditionalInfo in the return value if the call is successful. 
    /// This information can then be used appropriately by the caller code to 
    /// for eg formatting its output in a way that conveys the business logic to external users(admins / users) in a simple, more understandble way.
    /// Please note that the catch all dictionary OtherData can be used to send extra information.
    /// </summary>
    [DataContract(Name = "ReturnRecord", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ReturnRecord : IExtensibleDataObject
    {
        /// <summary>
        /// This preserves unknown members across a round trip. Removing the interface would
        /// silently discard data a newer service adds.
        /// </summary>
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// This is null when absent. An empty array and null are distinct on the wire.
        /// </summary>
        private string[] FormatItemsField;

        /// <summary>
        /// OtherData keys must be unique within one payload, or deserialization throws. It is null
        /// when no extra data was sent.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> OtherDataField;

        /// <summary>
        /// This is a free-form string. The shown code gives no fixed set of values, so compare it
        /// exactly as received.
        /// </summary>
        private string ReturnTypeField;

        /// <summary>
        /// This is the serialized result string. Its format is whatever the sender chose, and
        /// nothing here parses it.
        /// </summary>
        private string ReturnValueField;

        [DataMember]
        public string[] FormatItems
        {
            get
            {
                return this.FormatItemsField;
            }

            set
            {
                this.FormatItemsField = value;
            }
        }

        /// <summary>
        /// Gets or sets a dictionary of string, representing additional data returned from a successful API execution.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.Dictionary<string, string> OtherData
        {
            get
            {
                return this.OtherDataField;
            }

            set
            {
                this.OtherDataField = value;
            }
        }

        [DataMember]
        public string ReturnType
        {
            get
            {
                return this.ReturnTypeField;
            }

            set
            {
                this.ReturnTypeField = value;
            }
        }

        [DataMember]
        public string ReturnValue
        {
            get
            {
                return this.ReturnValueField;
            }

            set
            {
                this.ReturnValueField = value;
            }
        }

        /// <summary>
        /// Gets or sets extension data object.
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
