namespace Obrotro.Dmc.Connector.Broker.Wcf {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DesktopGroup", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DesktopGroup : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AutomaticPowerOnForAssignedField;
        
        private bool AutomaticPowerOnForAssignedDuringPeakField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth ColorDepthField;
        
        private int[] ConfigurationSlotUidsField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType DeliveryTypeField;
        
        private string DescriptionField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind DesktopKindField;
        
        private int DesktopsAvailableField;
        
        private int DesktopsDisconnectedField;
        
        private int DesktopsInUseField;
        
        private int DesktopsNeverRegisteredField;
        
        private int DesktopsPreparingField;
        
        private int DesktopsUnregisteredField;
        
        private bool EnabledField;
        
        private int IconUidField;
        
        private bool InMaintenanceModeField;
        
        private bool IsRemotePCField;
        
        private string[] MachineConfigurationNamesField;
        
        private int[] MachineConfigurationUidsField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel MinimumFunctionalLevelField;
        
        private string NameField;
        
        private int OffPeakBufferSizePercentField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakDisconnectActionField;
        
        private int OffPeakDisconnectTimeoutField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakExtendedDisconnectActionField;
        
        private int OffPeakExtendedDisconnectTimeoutField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakLogOffActionField;
        
        private int OffPeakLogOffTimeoutField;
        
        private int PeakBufferSizePercentField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakDisconnectActionField;

        private int PeakDisconnectTimeoutField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakExtendedDisconnectActionField;
        
        private int PeakExtendedDisconnectTimeoutField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakLogOffActionField;

        private int PeakLogOffTimeoutField;
        
        private string[] ProtocolPriorityField;
        
        private string PublishedNameField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[] ScopesField;
        
        private bool SecureIcaRequiredField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport SessionSupportField;
        
        private int SessionsField;
        
        private System.TimeSpan SettlementPeriodBeforeAutoShutdownField;
        
        private bool ShutdownDesktopsAfterUseField;
        
        private string[] TagsField;
        
        private string TimeZoneField;
        
        private int TotalApplicationsField;
        
        private int TotalDesktopsField;
        
        private bool TurnOnAddedMachineField;
        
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
        public bool AutomaticPowerOnForAssigned {
            get {
                return this.AutomaticPowerOnForAssignedField;
            }
            set {
                this.AutomaticPowerOnForAssignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AutomaticPowerOnForAssignedDuringPeak {
            get {
                return this.AutomaticPowerOnForAssignedDuringPeakField;
            }
            set {
                this.AutomaticPowerOnForAssignedDuringPeakField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] ConfigurationSlotUids {
            get {
                return this.ConfigurationSlotUidsField;
            }
            set {
                this.ConfigurationSlotUidsField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind DesktopKind {
            get {
                return this.DesktopKindField;
            }
            set {
                this.DesktopKindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsAvailable {
            get {
                return this.DesktopsAvailableField;
            }
            set {
                this.DesktopsAvailableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsDisconnected {
            get {
                return this.DesktopsDisconnectedField;
            }
            set {
                this.DesktopsDisconnectedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsInUse {
            get {
                return this.DesktopsInUseField;
            }
            set {
                this.DesktopsInUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsNeverRegistered {
            get {
                return this.DesktopsNeverRegisteredField;
            }
            set {
                this.DesktopsNeverRegisteredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsPreparing {
            get {
                return this.DesktopsPreparingField;
            }
            set {
                this.DesktopsPreparingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopsUnregistered {
            get {
                return this.DesktopsUnregisteredField;
            }
            set {
                this.DesktopsUnregisteredField = value;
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
        public int IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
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
        public bool IsRemotePC {
            get {
                return this.IsRemotePCField;
            }
            set {
                this.IsRemotePCField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] MachineConfigurationNames {
            get {
                return this.MachineConfigurationNamesField;
            }
            set {
                this.MachineConfigurationNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] MachineConfigurationUids {
            get {
                return this.MachineConfigurationUidsField;
            }
            set {
                this.MachineConfigurationUidsField = value;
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
        public int OffPeakBufferSizePercent {
            get {
                return this.OffPeakBufferSizePercentField;
            }
            set {
                this.OffPeakBufferSizePercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakDisconnectAction {
            get {
                return this.OffPeakDisconnectActionField;
            }
            set {
                this.OffPeakDisconnectActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakDisconnectTimeout {
            get {
                return this.OffPeakDisconnectTimeoutField;
            }
            set {
                this.OffPeakDisconnectTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakExtendedDisconnectAction {
            get {
                return this.OffPeakExtendedDisconnectActionField;
            }
            set {
                this.OffPeakExtendedDisconnectActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakExtendedDisconnectTimeout {
            get {
                return this.OffPeakExtendedDisconnectTimeoutField;
            }
            set {
                this.OffPeakExtendedDisconnectTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction OffPeakLogOffAction {
            get {
                return this.OffPeakLogOffActionField;
            }
            set {
                this.OffPeakLogOffActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int OffPeakLogOffTimeout {
            get {
                return this.OffPeakLogOffTimeoutField;
            }
            set {
                this.OffPeakLogOffTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakBufferSizePercent {
            get {
                return this.PeakBufferSizePercentField;
            }
            set {
                this.PeakBufferSizePercentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakDisconnectAction {
            get {
                return this.PeakDisconnectActionField;
            }
            set {
                this.PeakDisconnectActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakDisconnectTimeout {
            get {
                return this.PeakDisconnectTimeoutField;
            }
            set {
                this.PeakDisconnectTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakExtendedDisconnectAction {
            get {
                return this.PeakExtendedDisconnectActionField;
            }
            set {
                this.PeakExtendedDisconnectActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakExtendedDisconnectTimeout {
            get {
                return this.PeakExtendedDisconnectTimeoutField;
            }
            set {
                this.PeakExtendedDisconnectTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction PeakLogOffAction {
            get {
                return this.PeakLogOffActionField;
            }
            set {
                this.PeakLogOffActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int PeakLogOffTimeout {
            get {
                return this.PeakLogOffTimeoutField;
            }
            set {
                this.PeakLogOffTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ProtocolPriority {
            get {
                return this.ProtocolPriorityField;
            }
            set {
                this.ProtocolPriorityField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[] Scopes {
            get {
                return this.ScopesField;
            }
            set {
                this.ScopesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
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
        public int Sessions {
            get {
                return this.SessionsField;
            }
            set {
                this.SessionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan SettlementPeriodBeforeAutoShutdown {
            get {
                return this.SettlementPeriodBeforeAutoShutdownField;
            }
            set {
                this.SettlementPeriodBeforeAutoShutdownField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShutdownDesktopsAfterUse {
            get {
                return this.ShutdownDesktopsAfterUseField;
            }
            set {
                this.ShutdownDesktopsAfterUseField = value;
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
        public string TimeZone {
            get {
                return this.TimeZoneField;
            }
            set {
                this.TimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalApplications {
            get {
                return this.TotalApplicationsField;
            }
            set {
                this.TotalApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalDesktops {
            get {
                return this.TotalDesktopsField;
            }
            set {
                this.TotalDesktopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool TurnOnAddedMachine {
            get {
                return this.TurnOnAddedMachineField;
            }
            set {
                this.TurnOnAddedMachineField = value;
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
