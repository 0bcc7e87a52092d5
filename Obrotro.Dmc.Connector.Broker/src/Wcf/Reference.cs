namespace Obrotro.Dmc.Connector.Broker.Wcf {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Desktop", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Desktop : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AgentVersionField;
        
        private string[] ApplicationsInUseField;
        
        private string AssignedClientNameField;
        
        private string AssignedIPAddressField;
        
        private string[] AssociatedUserFullNamesField;
        
        private string[] AssociatedUserNamesField;
        
        private string[] AssociatedUserUPNsField;
        
        private System.Nullable<bool> AutonomouslyBrokeredField;
        
        private string CatalogNameField;
        
        private int CatalogUidField;
        
        private string ClientAddressField;
        
        private string ClientNameField;
        
        private string ClientVersionField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth> ColorDepthField;
        
        private string ConnectedViaHostNameField;
        
        private string ConnectedViaIPField;
        
        private string ControllerDNSNameField;
        
        private string DNSNameField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType DeliveryTypeField;
        
        private string DescriptionField;
        
        private string[] DesktopConditionsField;
        
        private string DesktopGroupNameField;
        
        private int DesktopGroupUidField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind DesktopKindField;
        
        private string DeviceIdField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel> FunctionalLevelField;
        
        private string HardwareIdField;
        
        private string HostedMachineIdField;
        
        private string HostedMachineNameField;
        
        private string HostingServerNameField;
        
        private string HypervisorConnectionNameField;
        
        private System.Nullable<int> HypervisorConnectionUidField;
        
        private string IPAddressField;
        
        private System.Nullable<int> IconUidField;
        
        private System.Nullable<bool> ImageOutOfDateField;
        
        private bool InMaintenanceModeField;
        
        private bool IsAssignedField;
        
        private bool IsPhysicalField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason LastConnectionFailureField;
        
        private System.Nullable<System.DateTime> LastConnectionTimeField;
        
        private string LastConnectionUserField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.DeregistrationReason> LastDeregistrationReasonField;
        
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        private string LastErrorReasonField;
        
        private System.Nullable<System.DateTime> LastErrorTimeField;
        
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        private string LaunchedViaHostNameField;
        
        private string LaunchedViaIPField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.MachineInternalState MachineInternalStateField;
        
        private string MachineNameField;
        
        private int MachineUidField;
        
        private string OSTypeField;
        
        private string OSVersionField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PersistUserChanges PersistUserChangesField;
        
        private bool PowerActionPendingField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PowerState PowerStateField;
        
        private string ProtocolField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ProvisioningType ProvisioningTypeField;
        
        private string[] PublishedApplicationsField;
        
        private string PublishedNameField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PvdStage PvdStageField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState RegistrationStateField;
        
        private string SIDField;
        
        private System.Nullable<bool> SecureIcaActiveField;
        
        private System.Nullable<bool> SecureIcaRequiredField;
        
        private System.Nullable<bool> SessionHiddenField;
        
        private System.Nullable<int> SessionIdField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.SessionState> SessionStateField;
        
        private System.Nullable<System.DateTime> SessionStateChangeTimeField;
        
        private System.Nullable<long> SessionUidField;
        
        private string SessionUserNameField;
        
        private string SessionUserSIDField;
        
        private string[] SmartAccessTagsField;
        
        private System.Nullable<System.DateTime> StartTimeField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.DesktopSummaryState SummaryStateField;
        
        private string[] TagsField;
        
        private int UidField;
        
        private bool WillShutdownAfterUseField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AgentVersion {
            get {
                return this.AgentVersionField;
            }
            set {
                this.AgentVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ApplicationsInUse {
            get {
                return this.ApplicationsInUseField;
            }
            set {
                this.ApplicationsInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedClientName {
            get {
                return this.AssignedClientNameField;
            }
            set {
                this.AssignedClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AssignedIPAddress {
            get {
                return this.AssignedIPAddressField;
            }
            set {
                this.AssignedIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> AutonomouslyBrokered {
            get {
                return this.AutonomouslyBrokeredField;
            }
            set {
                this.AutonomouslyBrokeredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CatalogName {
            get {
                return this.CatalogNameField;
            }
            set {
                this.CatalogNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int CatalogUid {
            get {
                return this.CatalogUidField;
            }
            set {
                this.CatalogUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientAddress {
            get {
                return this.ClientAddressField;
            }
            set {
                this.ClientAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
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
        public string ConnectedViaHostName {
            get {
                return this.ConnectedViaHostNameField;
            }
            set {
                this.ConnectedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ConnectedViaIP {
            get {
                return this.ConnectedViaIPField;
            }
            set {
                this.ConnectedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerDNSName {
            get {
                return this.ControllerDNSNameField;
            }
            set {
                this.ControllerDNSNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType DeliveryType {
            get {
                return this.DeliveryTypeField;
            }
            set {
                this.DeliveryTypeField = value;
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
        public string[] DesktopConditions {
            get {
                return this.DesktopConditionsField;
            }
            set {
                this.DesktopConditionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel> FunctionalLevel {
            get {
                return this.FunctionalLevelField;
            }
            set {
                this.FunctionalLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HardwareId {
            get {
                return this.HardwareIdField;
            }
            set {
                this.HardwareIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineId {
            get {
                return this.HostedMachineIdField;
            }
            set {
                this.HostedMachineIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HostingServerName {
            get {
                return this.HostingServerNameField;
            }
            set {
                this.HostingServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HypervisorConnectionName {
            get {
                return this.HypervisorConnectionNameField;
            }
            set {
                this.HypervisorConnectionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                this.IPAddressField = value;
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
        public System.Nullable<bool> ImageOutOfDate {
            get {
                return this.ImageOutOfDateField;
            }
            set {
                this.ImageOutOfDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsAssigned {
            get {
                return this.IsAssignedField;
            }
            set {
                this.IsAssignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsPhysical {
            get {
                return this.IsPhysicalField;
            }
            set {
                this.IsPhysicalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason LastConnectionFailure {
            get {
                return this.LastConnectionFailureField;
            }
            set {
                this.LastConnectionFailureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastConnectionTime {
            get {
                return this.LastConnectionTimeField;
            }
            set {
                this.LastConnectionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastConnectionUser {
            get {
                return this.LastConnectionUserField;
            }
            set {
                this.LastConnectionUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.DeregistrationReason> LastDeregistrationReason {
            get {
                return this.LastDeregistrationReasonField;
            }
            set {
                this.LastDeregistrationReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                this.LastDeregistrationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastErrorReason {
            get {
                return this.LastErrorReasonField;
            }
            set {
                this.LastErrorReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastErrorTime {
            get {
                return this.LastErrorTimeField;
            }
            set {
                this.LastErrorTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get {
                return this.LastHostingUpdateTimeField;
            }
            set {
                this.LastHostingUpdateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaHostName {
            get {
                return this.LaunchedViaHostNameField;
            }
            set {
                this.LaunchedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LaunchedViaIP {
            get {
                return this.LaunchedViaIPField;
            }
            set {
                this.LaunchedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.MachineInternalState MachineInternalState {
            get {
                return this.MachineInternalStateField;
            }
            set {
                this.MachineInternalStateField = value;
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
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                this.OSTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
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
        public bool PowerActionPending {
            get {
                return this.PowerActionPendingField;
            }
            set {
                this.PowerActionPendingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Protocol {
            get {
                return this.ProtocolField;
            }
            set {
                this.ProtocolField = value;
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
        public string[] PublishedApplications {
            get {
                return this.PublishedApplicationsField;
            }
            set {
                this.PublishedApplicationsField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.PvdStage PvdStage {
            get {
                return this.PvdStageField;
            }
            set {
                this.PvdStageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState RegistrationState {
            get {
                return this.RegistrationStateField;
            }
            set {
                this.RegistrationStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SecureIcaActive {
            get {
                return this.SecureIcaActiveField;
            }
            set {
                this.SecureIcaActiveField = value;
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
        public System.Nullable<bool> SessionHidden {
            get {
                return this.SessionHiddenField;
            }
            set {
                this.SessionHiddenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.SessionState> SessionState {
            get {
                return this.SessionStateField;
            }
            set {
                this.SessionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SessionStateChangeTime {
            get {
                return this.SessionStateChangeTimeField;
            }
            set {
                this.SessionStateChangeTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> SessionUid {
            get {
                return this.SessionUidField;
            }
            set {
                this.SessionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionUserName {
            get {
                return this.SessionUserNameField;
            }
            set {
                this.SessionUserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionUserSID {
            get {
                return this.SessionUserSIDField;
            }
            set {
                this.SessionUserSIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SmartAccessTags {
            get {
                return this.SmartAccessTagsField;
            }
            set {
                this.SmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.DesktopSummaryState SummaryState {
            get {
                return this.SummaryStateField;
            }
            set {
                this.SummaryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Tags {
            get {
                return this.TagsField;
            }
            set {
                this.TagsField = value;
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
        public bool WillShutdownAfterUse {
            get {
                return this.WillShutdownAfterUseField;
            }
            set {
                this.WillShutdownAfterUseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DesktopUsage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DesktopUsage : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int DesktopGroupUidField;
        
        private int InUseField;
        
        private System.DateTime TimestampField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public int InUse {
            get {
                return this.InUseField;
            }
            set {
                this.InUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportedFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ImportedFTA : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ContentTypeField;
        
        private string DescriptionField;
        
        private int DesktopGroupUidField;
        
        private string EditField;
        
        private string EditArgumentsField;
        
        private string EditExecutableNameField;
        
        private string ExtensionNameField;
        
        private string HandlerNameField;
        
        private string OpenField;
        
        private string OpenArgumentsField;
        
        private string OpenExecutableNameField;
        
        private string PerceivedTypeField;
        
        private string PrintField;
        
        private string PrintToField;
        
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
        public string ContentType {
            get {
                return this.ContentTypeField;
            }
            set {
                this.ContentTypeField = value;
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
        public string Edit {
            get {
                return this.EditField;
            }
            set {
                this.EditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditArguments {
            get {
                return this.EditArgumentsField;
            }
            set {
                this.EditArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string EditExecutableName {
            get {
                return this.EditExecutableNameField;
            }
            set {
                this.EditExecutableNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ExtensionName {
            get {
                return this.ExtensionNameField;
            }
            set {
                this.ExtensionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerName {
            get {
                return this.HandlerNameField;
            }
            set {
                this.HandlerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Open {
            get {
                return this.OpenField;
            }
            set {
                this.OpenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenArguments {
            get {
                return this.OpenArgumentsField;
            }
            set {
                this.OpenArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string OpenExecutableName {
            get {
                return this.OpenExecutableNameField;
            }
            set {
                this.OpenExecutableNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PerceivedType {
            get {
                return this.PerceivedTypeField;
            }
            set {
                this.PerceivedTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Print {
            get {
                return this.PrintField;
            }
            set {
                this.PrintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PrintTo {
            get {
                return this.PrintToField;
            }
            set {
                this.PrintToField = value;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Scope", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Scope : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ScopeNameOrIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ScopeNameOrId {
            get {
                return this.ScopeNameOrIdField;
            }
            set {
                this.ScopeNameOrIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ScopedObject : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private string ObjectIdField;
        
        private string ObjectNameField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ScopedObjectType ObjectTypeField;
        
        private System.Nullable<System.Guid> ScopeIdField;
        
        private string ScopeNameField;
        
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
        public string ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                this.ObjectIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                this.ObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ScopedObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> ScopeId {
            get {
                return this.ScopeIdField;
            }
            set {
                this.ScopeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ScopeName {
            get {
                return this.ScopeNameField;
            }
            set {
                this.ScopeNameField = value;
            }
        }
    }
}
