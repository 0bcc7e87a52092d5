namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Machine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Machine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AgentVersionField;
        
        private AllocationType AllocationTypeField;
        
        private string[] ApplicationsInUseField;
        
        private string AssignedClientNameField;
        
        private string AssignedIPAddressField;
        
        private string[] AssociatedUserFullNamesField;
        
        private string[] AssociatedUserNamesField;
        
        private string[] AssociatedUserSIDsField;
        
        private string[] AssociatedUserUPNsField;
        
        private string BrowserNameField;
        
        private string[] CapabilitiesField;
        
        private string CatalogNameField;
        
        private System.Guid CatalogUUIDField;
        
        private int CatalogUidField;
        
        private System.Nullable<ColorDepth> ColorDepthField;
        
        private string ControllerDNSNameField;
        
        private string DNSNameField;
        
        private System.Nullable<DeliveryType> DeliveryTypeField;
        
        private string DescriptionField;
        
        private string[] DesktopConditionsField;
        
        private string DesktopGroupNameField;
        
        private System.Nullable<System.Guid> DesktopGroupUUIDField;
        
        private System.Nullable<int> DesktopGroupUidField;
        
        private System.Nullable<DesktopKind> DesktopKindField;

        private System.Nullable<int> DesktopUidField;
        
        private MachineFaultState FaultStateField;
        
        private System.Nullable<FunctionalLevel> FunctionalLevelField;
        
        private string HostedMachineIdField;
        
        private string HostedMachineNameField;
        
        private string HostingServerNameField;

        private System.Nullable<System.Guid> HypHypervisorConnectionUidField;

        private string HypervisorConnectionNameField;
        
        private System.Nullable<int> HypervisorConnectionUidField;
        
        private string IPAddressField;
        
        private System.Nullable<int> IconUidField;
        
        private System.Nullable<bool> ImageOutOfDateField;
        
        private bool InMaintenanceModeField;
        
        private bool IsAssignedField;
        
        private bool IsPhysicalField;
        
        private ConnectionFailureReason LastConnectionFailureField;
        
        private System.Nullable<System.DateTime> LastConnectionTimeField;
        
        private string LastConnectionUserField;
        
        private System.Nullable<DeregistrationReason> LastDeregistrationReasonField;
        
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        private string LastErrorReasonField;
        
        private System.Nullable<System.DateTime> LastErrorTimeField;

        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;

        private string LastPvdErrorReasonField;
        
        private System.Nullable<System.DateTime> LastPvdErrorTimeField;
        
        private System.Nullable<int> LoadIndexField;
        
        private string[] LoadIndexesField;
        
        private MachineInternalState MachineInternalStateField;
        
        private string MachineNameField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string OSTypeField;
        
        private string OSVersionField;
        
        private PersistUserChanges PersistUserChangesField;
        
        private bool PowerActionPendingField;
        
        private PowerState PowerStateField;
        
        private ProvisioningType ProvisioningTypeField;
        
        private string[] PublishedApplicationsField;
        
        private string PublishedNameField;
        
        private System.Nullable<System.DateTime> PvdEstimatedCompletionTimeField;
        
        private System.Nullable<int> PvdPercentDoneField;
        
        private PvdStage PvdStageField;
        
        private System.Nullable<System.DateTime> PvdUpdateStartTimeField;
        
        private RegistrationState RegistrationStateField;
        
        private string SIDField;
        
        private ScheduledReboot ScheduledRebootField;
        
        private System.Nullable<bool> SecureIcaRequiredField;
        
        private System.Nullable<bool> SessionAutonomouslyBrokeredField;
        
        private string SessionClientAddressField;
        
        private string SessionClientNameField;
        
        private string SessionClientVersionField;
        
        private string SessionConnectedViaHostNameField;
        
        private string SessionConnectedViaIPField;
        
        private int SessionCountField;
        
        private string SessionDeviceIdField;
        
        private string SessionHardwareIdField;
        
        private System.Nullable<bool> SessionHiddenField;
        
        private System.Nullable<System.Guid> SessionKeyField;
        
        private string SessionLaunchedViaHostNameField;
        
        private string SessionLaunchedViaIPField;
        
        private string SessionProtocolField;
        
        private System.Nullable<bool> SessionSecureIcaActiveField;
        
        private string[] SessionSmartAccessTagsField;
        
        private System.Nullable<System.DateTime> SessionStartTimeField;
        
        private System.Nullable<SessionState> SessionStateField;
        
        private System.Nullable<System.DateTime> SessionStateChangeTimeField;
        
        private SessionSupport SessionSupportField;
        
        private System.Nullable<SessionType> SessionTypeField;
        
        private System.Nullable<long> SessionUidField;
        
        private string SessionUserNameField;
        
        private string SessionUserSIDField;
        
        private int SessionsEstablishedField;
        
        private int SessionsPendingField;
        
        private DesktopSummaryState SummaryStateField;
        
        private string[] SupportedPowerActionsField;
        
        private string[] TagsField;

        private System.Guid UUIDField;

        private int UidField;
        
        private VMToolsState VMToolsStateField;
        
        private bool WillShutdownAfterUseField;
        
        private System.Nullable<WindowsConnectionSetting> WindowsConnectionSettingField;
        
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
        public AllocationType AllocationType {
            get {
                return this.AllocationTypeField;
            }
            set {
                this.AllocationTypeField = value;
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
        public string[] AssociatedUserSIDs {
            get {
                return this.AssociatedUserSIDsField;
            }
            set {
                this.AssociatedUserSIDsField = value;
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
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Capabilities {
            get {
                return this.CapabilitiesField;
            }
            set {
                this.CapabilitiesField = value;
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
        public System.Guid CatalogUUID {
            get {
                return this.CatalogUUIDField;
            }
            set {
                this.CatalogUUIDField = value;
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
        public System.Nullable<ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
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
        public System.Nullable<DeliveryType> DeliveryType {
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
        public System.Nullable<System.Guid> DesktopGroupUUID {
            get {
                return this.DesktopGroupUUIDField;
            }
            set {
                this.DesktopGroupUUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<DesktopKind> DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> DesktopUid {
            get {
                return this.DesktopUidField;
            }
            set {
                this.DesktopUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MachineFaultState FaultState {
            get {
                return this.FaultStateField;
            }
            set {
                this.FaultStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<FunctionalLevel> FunctionalLevel {
            get {
                return this.FunctionalLevelField;
            }
            set {
                this.FunctionalLevelField = value;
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
        public System.Nullable<System.Guid> HypHypervisorConnectionUid {
            get {
                return this.HypHypervisorConnectionUidField;
            }
            set {
                this.HypHypervisorConnectionUidField = value;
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
        public ConnectionFailureReason LastConnectionFailure {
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
        public System.Nullable<DeregistrationReason> LastDeregistrationReason {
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
        public string LastPvdErrorReason {
            get {
                return this.LastPvdErrorReasonField;
            }
            set {
                this.LastPvdErrorReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastPvdErrorTime {
            get {
                return this.LastPvdErrorTimeField;
            }
            set {
                this.LastPvdErrorTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LoadIndex {
            get {
                return this.LoadIndexField;
            }
            set {
                this.LoadIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] LoadIndexes {
            get {
                return this.LoadIndexesField;
            }
            set {
                this.LoadIndexesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MachineInternalState MachineInternalState {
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
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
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
        public PersistUserChanges PersistUserChanges {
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
        public PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ProvisioningType ProvisioningType {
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
        public System.Nullable<System.DateTime> PvdEstimatedCompletionTime {
            get {
                return this.PvdEstimatedCompletionTimeField;
            }
            set {
                this.PvdEstimatedCompletionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> PvdPercentDone {
            get {
                return this.PvdPercentDoneField;
            }
            set {
                this.PvdPercentDoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PvdStage PvdStage {
            get {
                return this.PvdStageField;
            }
            set {
                this.PvdStageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> PvdUpdateStartTime {
            get {
                return this.PvdUpdateStartTimeField;
            }
            set {
                this.PvdUpdateStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public RegistrationState RegistrationState {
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
        public ScheduledReboot ScheduledReboot {
            get {
                return this.ScheduledRebootField;
            }
            set {
                this.ScheduledRebootField = value;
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
        public System.Nullable<bool> SessionAutonomouslyBrokered {
            get {
                return this.SessionAutonomouslyBrokeredField;
            }
            set {
                this.SessionAutonomouslyBrokeredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientAddress {
            get {
                return this.SessionClientAddressField;
            }
            set {
                this.SessionClientAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientName {
            get {
                return this.SessionClientNameField;
            }
            set {
                this.SessionClientNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionClientVersion {
            get {
                return this.SessionClientVersionField;
            }
            set {
                this.SessionClientVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionConnectedViaHostName {
            get {
                return this.SessionConnectedViaHostNameField;
            }
            set {
                this.SessionConnectedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionConnectedViaIP {
            get {
                return this.SessionConnectedViaIPField;
            }
            set {
                this.SessionConnectedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SessionCount {
            get {
                return this.SessionCountField;
            }
            set {
                this.SessionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionDeviceId {
            get {
                return this.SessionDeviceIdField;
            }
            set {
                this.SessionDeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionHardwareId {
            get {
                return this.SessionHardwareIdField;
            }
            set {
                this.SessionHardwareIdField = value;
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
        public System.Nullable<System.Guid> SessionKey {
            get {
                return this.SessionKeyField;
            }
            set {
                this.SessionKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionLaunchedViaHostName {
            get {
                return this.SessionLaunchedViaHostNameField;
            }
            set {
                this.SessionLaunchedViaHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionLaunchedViaIP {
            get {
                return this.SessionLaunchedViaIPField;
            }
            set {
                this.SessionLaunchedViaIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SessionProtocol {
            get {
                return this.SessionProtocolField;
            }
            set {
                this.SessionProtocolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> SessionSecureIcaActive {
            get {
                return this.SessionSecureIcaActiveField;
            }
            set {
                this.SessionSecureIcaActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SessionSmartAccessTags {
            get {
                return this.SessionSmartAccessTagsField;
            }
            set {
                this.SessionSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SessionStartTime {
            get {
                return this.SessionStartTimeField;
            }
            set {
                this.SessionStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<SessionState> SessionState {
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
        public SessionSupport SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<SessionType> SessionType {
            get {
                return this.SessionTypeField;
            }
            set {
                this.SessionTypeField = value;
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
        public int SessionsEstablished {
            get {
                return this.SessionsEstablishedField;
            }
            set {
                this.SessionsEstablishedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int SessionsPending {
            get {
                return this.SessionsPendingField;
            }
            set {
                this.SessionsPendingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public DesktopSummaryState SummaryState {
            get {
                return this.SummaryStateField;
            }
            set {
                this.SummaryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] SupportedPowerActions {
            get {
                return this.SupportedPowerActionsField;
            }
            set {
                this.SupportedPowerActionsField = value;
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
        public VMToolsState VMToolsState {
            get {
                return this.VMToolsStateField;
            }
            set {
                this.VMToolsStateField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<WindowsConnectionSetting> WindowsConnectionSetting {
            get {
                return this.WindowsConnectionSettingField;
            }
            set {
                this.WindowsConnectionSettingField = value;
            }
        }
    }
}
