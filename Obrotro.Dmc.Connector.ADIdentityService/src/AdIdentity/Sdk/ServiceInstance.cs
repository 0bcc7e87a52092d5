/*
 * Carries one service instance record as a data contract: address, binding, interface and service
 * type, service account name and SID, service group name and Uid, its own Uid and a version
 * number. Every property is a plain get and set over a private field with no validation, so
 * callers decide which values must be present. Metadata can travel both as a Metadata array and as
 * a string dictionary. ExtensionData keeps members this type does not know, so they are written
 * back unchanged.
 */
namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ServiceInstance", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private string AddressField;

        private string BindingField;

        private string InterfaceTypeField;

        /// <summary>
        /// Kept apart from MetadataMap: setting one never updates the other, so code that reads one
        /// must not assume the other holds the same entries.
        /// </summary>
        private Metadata[] MetadataField;

        /// <summary>
        /// Unlike the Metadata array, each key can appear here only once, since Dictionary rejects
        /// duplicate keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string ServiceAccountField;

        private string ServiceAccountSidField;

        private string ServiceGroupNameField;

        /// <summary>
        /// Both Guid fields are value types and never null, so when the sender leaves either Uid
        /// unassigned, receivers see Guid.Empty rather than a missing value.
        /// </summary>
        private System.Guid ServiceGroupUidField;

        private System.Guid ServiceInstanceUidField;

        private string ServiceTypeField;

        /// <summary>
        /// An int that is 0 when unset; no range or ordering is enforced here.
        /// </summary>
        private int VersionField;

        /// <summary>
        /// No DataMember here sets Order, so members go on the wire in DataContractSerializer's
        /// default order, alphabetical by property name; a member later given an Order value would
        /// move after all the unordered ones.
        /// </summary>
        [DataMember]
        public string Address
        {
            get
            {
                return this.AddressField;
            }

            set
            {
                this.AddressField = value;
            }
        }

        [DataMember]
        public string Binding
        {
            get
            {
                return this.BindingField;
            }

            set
            {
                this.BindingField = value;
            }
        }

        [DataMember]
        public string InterfaceType
        {
            get
            {
                return this.InterfaceTypeField;
            }

            set
            {
                this.InterfaceTypeField = value;
            }
        }

        [DataMember]
        public Metadata[] Metadata
        {
            get
            {
                return this.MetadataField;
            }

            set
            {
                this.MetadataField = value;
            }
        }

        [DataMember]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap
        {
            get
            {
                return this.MetadataMapField;
            }

            set
            {
                this.MetadataMapField = value;
            }
        }

        [DataMember]
        public string ServiceAccount
        {
            get
            {
                return this.ServiceAccountField;
            }

            set
            {
                this.ServiceAccountField = value;
            }
        }

        [DataMember]
        public string ServiceAccountSid
        {
            get
            {
                return this.ServiceAccountSidField;
            }

            set
            {
                this.ServiceAccountSidField = value;
            }
        }

        [DataMember]
        public string ServiceGroupName
        {
            get
            {
                return this.ServiceGroupNameField;
            }

            set
            {
                this.ServiceGroupNameField = value;
            }
        }

        [DataMember]
        public System.Guid ServiceGroupUid
        {
            get
            {
                return this.ServiceGroupUidField;
            }

            set
            {
                this.ServiceGroupUidField = value;
            }
        }

        [DataMember]
        public System.Guid ServiceInstanceUid
        {
            get
            {
                return this.ServiceInstanceUidField;
            }

            set
            {
                this.ServiceInstanceUidField = value;
            }
        }

        [DataMember]
        public string ServiceType
        {
            get
            {
                return this.ServiceTypeField;
            }

            set
            {
                this.ServiceTypeField = value;
            }
        }

        [DataMember]
        public int Version
        {
            get
            {
                return this.VersionField;
            }

            set
            {
                this.VersionField = value;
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
