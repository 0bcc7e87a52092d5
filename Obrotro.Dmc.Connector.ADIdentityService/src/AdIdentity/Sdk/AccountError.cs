/*
 * Reports one account that an AD identity operation could not handle: its name, its SID as a
 * string and an AdIdentityStatus reason. Each is a DataMember property over a private field.
 * ExtensionData holds unrecognised incoming members so they are written back when the object is
 * serialized again.
 */
namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Name and Namespace fix the XML type name and namespace on the wire, so both must match the
    /// peer's contract or the members will not bind.
    /// </summary>
    [DataContract(Name = "AccountError", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public class AccountError : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private string ADAccountNameField;

        private string ADAccountSidField;

        /// <summary>
        /// Defaults to Success, value 0, so an instance whose ErrorReason is never set reads as a
        /// success.
        /// </summary>
        private AdIdentityStatus ErrorReasonField;

        /// <summary>
        /// Gets or sets AD Account Name
        /// </summary>
        [DataMember]
        public string ADAccountName
        {
            get
            {
                return this.ADAccountNameField;
            }

            set
            {
                this.ADAccountNameField = value;
            }
        }

        /// <summary>
        /// Gets or sets AD Account Sid
        /// </summary>
        [DataMember]
        public string ADAccountSid
        {
            get
            {
                return this.ADAccountSidField;
            }

            set
            {
                this.ADAccountSidField = value;
            }
        }

        /// <summary>
        /// Gets or sets error reason
        /// </summary>
        [DataMember]
        public AdIdentityStatus ErrorReason
        {
            get
            {
                return this.ErrorReasonField;
            }

            set
            {
                this.ErrorReasonField = value;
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
