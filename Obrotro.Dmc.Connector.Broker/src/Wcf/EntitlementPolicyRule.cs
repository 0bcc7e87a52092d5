namespace Obrotro.Dmc.Connector.Broker.Wcf {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntitlementPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class EntitlementPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BrowserNameField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> ColorDepthField;
        
        private string DescriptionField;
        
        private int DesktopGroupUidField;
        
        private bool EnabledField;
        
        private bool ExcludedUserFilterEnabledField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.User[] ExcludedUsersField;
        
        private System.Nullable<int> IconUidField;
        
        private bool IncludedUserFilterEnabledField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.User[] IncludedUsersField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string NameField;
        
        private string PublishedNameField;
        
        private System.Nullable<bool> SecureIcaRequiredField;
        
        private System.Guid UUIDField;
        
        private int UidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedUserFilterEnabled {
            get {
                return this.ExcludedUserFilterEnabledField;
            }
            set {
                this.ExcludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.User[] ExcludedUsers {
            get {
                return this.ExcludedUsersField;
            }
            set {
                this.ExcludedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedUserFilterEnabled {
            get {
                return this.IncludedUserFilterEnabledField;
            }
            set {
                this.IncludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.User[] IncludedUsers {
            get {
                return this.IncludedUsersField;
            }
            set {
                this.IncludedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }
}
