namespace Obrotro.Dmc.Connector.Broker.Wcf {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppAssignmentPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AppAssignmentPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DescriptionField;

        private int DesktopGroupUidField;

        private bool EnabledField;

        private bool ExcludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] ExcludedUsersField;

        private bool IncludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] IncludedUsersField;

        private string NameField;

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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AssignmentPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AssignmentPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth? ColorDepthField;

        private string DescriptionField;

        private int DesktopGroupUidField;

        private bool EnabledField;

        private bool ExcludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] ExcludedUsersField;

        private int? IconUidField;

        private bool IncludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] IncludedUsersField;

        private int MaxDesktopsField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private string PublishedNameField;

        private bool? SecureIcaRequiredField;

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
        public Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth? ColorDepth {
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
        public int? IconUid {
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
        public int MaxDesktops {
            get {
                return this.MaxDesktopsField;
            }
            set {
                this.MaxDesktopsField = value;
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
        public bool? SecureIcaRequired {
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationSlot", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ConfigurationSlot : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DescriptionField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private string SettingsGroupField;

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
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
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
        public string SettingsGroup {
            get {
                return this.SettingsGroupField;
            }
            set {
                this.SettingsGroupField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Catalog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Catalog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private Obrotro.Dmc.Connector.Broker.Wcf.AllocationType AllocationTypeField;

        private int AssignedCountField;

        private int AvailableAssignedCountField;

        private int AvailableCountField;

        private int AvailableUnassignedCountField;

        private string DescriptionField;

        private int? HypervisorConnectionUidField;

        private bool IsRemotePCField;

        private bool MachinesArePhysicalField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel MinimumFunctionalLevelField;

        private string NameField;

        private Obrotro.Dmc.Connector.Broker.Wcf.PersistUserChanges PersistUserChangesField;

        private System.Nullable<System.Guid> ProvisioningSchemeIdField;

        private Obrotro.Dmc.Connector.Broker.Wcf.ProvisioningType ProvisioningTypeField;

        private string PvsAddressField;

        private string PvsDomainField;

        private int[] RemotePCDesktopGroupPrioritiesField;

        private int[] RemotePCDesktopGroupUidsField;

        private int? RemotePCHypervisorConnectionUidField;

        private Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[] ScopesField;

        private SessionSupport SessionSupportField;

        private System.Guid UUIDField;

        private int UidField;

        private int UnassignedCountField;

        private int UsedCountField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.AllocationType AllocationType {
            get {
                return this.AllocationTypeField;
            }
            set {
                this.AllocationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AssignedCount {
            get {
                return this.AssignedCountField;
            }
            set {
                this.AssignedCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableAssignedCount {
            get {
                return this.AvailableAssignedCountField;
            }
            set {
                this.AvailableAssignedCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableCount {
            get {
                return this.AvailableCountField;
            }
            set {
                this.AvailableCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AvailableUnassignedCount {
            get {
                return this.AvailableUnassignedCountField;
            }
            set {
                this.AvailableUnassignedCountField = value;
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
        public int? HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsRemotePC {
            get {
                return this.IsRemotePCField;
            }
            set {
                this.IsRemotePCField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool MachinesArePhysical {
            get {
                return this.MachinesArePhysicalField;
            }
            set {
                this.MachinesArePhysicalField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel MinimumFunctionalLevel {
            get {
                return this.MinimumFunctionalLevelField;
            }
            set {
                this.MinimumFunctionalLevelField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.PersistUserChanges PersistUserChanges {
            get {
                return this.PersistUserChangesField;
            }
            set {
                this.PersistUserChangesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> ProvisioningSchemeId {
            get {
                return this.ProvisioningSchemeIdField;
            }
            set {
                this.ProvisioningSchemeIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ProvisioningType ProvisioningType {
            get {
                return this.ProvisioningTypeField;
            }
            set {
                this.ProvisioningTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PvsAddress {
            get {
                return this.PvsAddressField;
            }
            set {
                this.PvsAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PvsDomain {
            get {
                return this.PvsDomainField;
            }
            set {
                this.PvsDomainField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] RemotePCDesktopGroupPriorities {
            get {
                return this.RemotePCDesktopGroupPrioritiesField;
            }
            set {
                this.RemotePCDesktopGroupPrioritiesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] RemotePCDesktopGroupUids {
            get {
                return this.RemotePCDesktopGroupUidsField;
            }
            set {
                this.RemotePCDesktopGroupUidsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[] Scopes {
            get {
                return this.ScopesField;
            }
            set {
                this.ScopesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> RemotePCHypervisorConnectionUid {
            get {
                return this.RemotePCHypervisorConnectionUidField;
            }
            set {
                this.RemotePCHypervisorConnectionUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UnassignedCount {
            get {
                return this.UnassignedCountField;
            }
            set {
                this.UnassignedCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int UsedCount {
            get {
                return this.UsedCountField;
            }
            set {
                this.UsedCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AppEntitlementPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AppEntitlementPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DescriptionField;

        private int DesktopGroupUidField;

        private bool EnabledField;

        private bool ExcludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] ExcludedUsersField;

        private bool IncludedUserFilterEnabledField;

        private Obrotro.Dmc.Connector.Broker.Wcf.User[] IncludedUsersField;

        private string NameField;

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
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectionLog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ConnectionLog : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private System.DateTime BrokeringTimeField;

        private string BrokeringUserNameField;

        private string BrokeringUserUPNField;

        private Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason? ConnectionFailureReasonField;

        private bool? DisconnectedField;

        private System.Nullable<System.DateTime> EndTimeField;

        private System.Nullable<System.DateTime> EstablishmentTimeField;

        private string MachineDNSNameField;

        private string MachineNameField;

        private int MachineUidField;

        private long UidField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime BrokeringTime {
            get {
                return this.BrokeringTimeField;
            }
            set {
                this.BrokeringTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserName {
            get {
                return this.BrokeringUserNameField;
            }
            set {
                this.BrokeringUserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrokeringUserUPN {
            get {
                return this.BrokeringUserUPNField;
            }
            set {
                this.BrokeringUserUPNField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason? ConnectionFailureReason {
            get {
                return this.ConnectionFailureReasonField;
            }
            set {
                this.ConnectionFailureReasonField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? Disconnected {
            get {
                return this.DisconnectedField;
            }
            set {
                this.DisconnectedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this.EndTimeField;
            }
            set {
                this.EndTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> EstablishmentTime {
            get {
                return this.EstablishmentTimeField;
            }
            set {
                this.EstablishmentTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineDNSName {
            get {
                return this.MachineDNSNameField;
            }
            set {
                this.MachineDNSNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachineUid {
            get {
                return this.MachineUidField;
            }
            set {
                this.MachineUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }
}
