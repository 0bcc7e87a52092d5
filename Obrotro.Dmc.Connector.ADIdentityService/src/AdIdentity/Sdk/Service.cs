namespace Obrotro.AdIdentity.Sdk
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This uses the ServiceCore namespace, not the AdIdentity one. It must match the sender
    /// exactly, so do not align it with the other types here.
    /// </summary>
    [DataContract(Name = "Service", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class Service : IExtensibleDataObject
    {
        /// <summary>
        /// This keeps members added by newer senders, so a read, modify and write round trip does
        /// not lose them.
        /// </summary>
        private ExtensionDataObject extensionDataField;

        /// <summary>
        /// This is null when the sender omits it. Check for null before enumerating.
        /// </summary>
        private string[] ActiveSiteServicesField;

        /// <summary>
        /// ServiceState is an enum contract. A value the sender adds that is not declared locally
        /// makes deserialization of the whole Service fail.
        /// </summary>
        private ServiceState CurrentStateField;

        private string DNSNameField;

        private string DatabaseUserNameField;

        /// <summary>
        /// DateTime members default to DateTime.MinValue when absent. Use that value, not null, as
        /// the "never happened" check.
        /// </summary>
        private DateTime LastActivityTimeField;

        private DateTime LastStartTimeField;

        private string MachineNameField;

        /// <summary>
        /// This is serialized as a list of key/value pairs. Duplicate keys on the wire make
        /// deserialization throw, because the dictionary rejects a repeated key. It is null if
        /// absent.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string OSTypeField;

        private string OSVersionField;

        private string SIDField;

        /// <summary>
        /// This is Guid.Empty when absent. Compare against Guid.Empty before using it as an
        /// identifier.
        /// </summary>
        private System.Guid ServiceHostIdField;

        private string ServiceVersionField;

        /// <summary>
        /// This is a plain int that is 0 when absent, so 0 should not be taken as a real Uid
        /// without knowing the sender.
        /// </summary>
        private int UidField;

        /// <summary>
        /// Gets or sets list of names of all site Services running on this server.Many Site services can get hosted as part of same Windows service. 
        /// The unique Role identifies the Site service role and is derieved from type of the interface implemented by the Site service.
        /// </summary>
        [DataMember]
        public string[] ActiveSiteServices
        {
            get
            {
                return this.ActiveSiteServicesField;
            }

            set
            {
                this.ActiveSiteServicesField = value;
            }
        }

        [DataMember]
        public ServiceState CurrentState
        {
            get
            {
                return this.CurrentStateField;
            }

            set
            {
                this.CurrentStateField = value;
            }
        }

        /// <summary>
        /// Gets or sets FQDN of the host machine.
        /// </summary>
        [DataMember]
        public string DNSName
        {
            get
            {
                return this.DNSNameField;
            }

            set
            {
                this.DNSNameField = value;
            }
        }

        [DataMember]
        public string DatabaseUserName
        {
            get
            {
                return this.DatabaseUserNameField;
            }

            set
            {
                this.DatabaseUserNameField = value;
            }
        }

        [DataMember]
        public DateTime LastActivityTime
        {
            get
            {
                return this.LastActivityTimeField;
            }

            set
            {
                this.LastActivityTimeField = value;
            }
        }

        [DataMember]
        public DateTime LastStartTime
        {
            get
            {
                return this.LastStartTimeField;
            }

            set
            {
                this.LastStartTimeField = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the host machine.
        /// </summary>
        [DataMember]
        public string MachineName
        {
            get
            {
                return this.MachineNameField;
            }

            set
            {
                this.MachineNameField = value;
            }
        }

        /// <summary>
        /// Gets or sets a dictionary that binds machine metadata.
        /// </summary>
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

        /// <summary>
        /// Gets or sets os type 
        /// </summary>
        [DataMember]
        public string OSType
        {
            get
            {
                return this.OSTypeField;
            }

            set
            {
                this.OSTypeField = value;
            }
        }

        /// <summary>
        /// Gets or sets the OS version.
        /// </summary>
        [DataMember]
        public string OSVersion
        {
            get
            {
                return this.OSVersionField;
            }

            set
            {
                this.OSVersionField = value;
            }
        }

        /// <summary>
        /// Gets or sets SID of the host machine.
        /// </summary>
        [DataMember]
        public string SID
        {
            get
            {
                return this.SIDField;
            }

            set
            {
                this.SIDField = value;
            }
        }

        /// <summary>
        /// Gets or sets the same value as the windows ServiceInstanceId or the Environment Machine GUID.Used to identify different instances of the same Windows service on a host running in different site.
        /// </summary>
        [DataMember]
        public System.Guid ServiceHostId
        {
            get
            {
                return this.ServiceHostIdField;
            }

            set
            {
                this.ServiceHostIdField = value;
            }
        }

        [DataMember]
        public string ServiceVersion
        {
            get
            {
                return this.ServiceVersionField;
            }

            set
            {
                this.ServiceVersionField = value;
            }
        }

        /// <summary>
        /// Members without an explicit Order are written alphabetically. Reordering these
        /// properties in source does not change the wire format, but renaming them does.
        /// </summary>
        [DataMember]
        public int Uid
        {
            get
            {
                return this.UidField;
            }

            set
            {
                this.UidField = value;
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
