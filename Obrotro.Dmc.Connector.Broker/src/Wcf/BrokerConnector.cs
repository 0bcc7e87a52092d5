namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SharedDesktop", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class SharedDesktop : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AgentVersionField;
        
        private string ControllerDNSNameField;
        
        private string DNSNameField;

        private int DesktopGroupUidField;

        private string HostedMachineIdField;
        
        private string HostedMachineNameField;
        
        private string HostingServerNameField;
        
        private System.Nullable<int> HypervisorConnectionUidField;
        
        private string IPAddressField;
        
        private bool InMaintenanceModeField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.DeregistrationReason> LastDeregistrationReasonField;
        
        private System.Nullable<System.DateTime> LastDeregistrationTimeField;
        
        private System.Nullable<System.DateTime> LastHostingUpdateTimeField;
        
        private string MachineNameField;
        
        private string OSTypeField;
        
        private string OSVersionField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PowerState PowerStateField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState RegistrationStateField;
        
        private string SIDField;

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
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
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
        public bool InMaintenanceMode {
            get {
                return this.InMaintenanceModeField;
            }
            set {
                this.InMaintenanceModeField = value;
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
        public System.Nullable<System.DateTime> LastHostingUpdateTime {
            get {
                return this.LastHostingUpdateTimeField;
            }
            set {
                this.LastHostingUpdateTimeField = value;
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
        public Obrotro.Dmc.Connector.Broker.Wcf.PowerState PowerState {
            get {
                return this.PowerStateField;
            }
            set {
                this.PowerStateField = value;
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
}


namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Site : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.Guid> BaseOUField;
        
        private System.Guid BrokerServiceGroupUidField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth ColorDepthField;
        
        private System.Nullable<System.Guid> ConfigurationServiceGroupUidField;
        
        private System.Nullable<bool> ConnectionLeasingEnabledField;
        
        private int DesktopGroupIconUidField;
        
        private bool DnsResolutionEnabledField;
        
        private string LicenseEditionField;
        
        private System.Nullable<int> LicenseGraceSessionsRemainingField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.LicenseModel> LicenseModelField;
        
        private string LicenseServerNameField;
        
        private int LicenseServerPortField;
        
        private System.Nullable<int> LicensedSessionsActiveField;
        
        private string LicensingBurnInField;
        
        private System.Nullable<System.DateTime> LicensingBurnInDateField;
        
        private System.Nullable<int> LicensingGraceHoursLeftField;
        
        private System.Nullable<bool> LicensingGracePeriodActiveField;
        
        private System.Nullable<bool> LicensingOutOfBoxGracePeriodActiveField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string NameField;
        
        private bool SecureIcaRequiredField;
        
        private bool TrustRequestsSentToTheXmlServicePortField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.Guid> BaseOU {
            get {
                return this.BaseOUField;
            }
            set {
                this.BaseOUField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid BrokerServiceGroupUid {
            get {
                return this.BrokerServiceGroupUidField;
            }
            set {
                this.BrokerServiceGroupUidField = value;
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
        public System.Nullable<System.Guid> ConfigurationServiceGroupUid {
            get {
                return this.ConfigurationServiceGroupUidField;
            }
            set {
                this.ConfigurationServiceGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> ConnectionLeasingEnabled {
            get {
                return this.ConnectionLeasingEnabledField;
            }
            set {
                this.ConnectionLeasingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupIconUid {
            get {
                return this.DesktopGroupIconUidField;
            }
            set {
                this.DesktopGroupIconUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool DnsResolutionEnabled {
            get {
                return this.DnsResolutionEnabledField;
            }
            set {
                this.DnsResolutionEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LicenseEdition {
            get {
                return this.LicenseEditionField;
            }
            set {
                this.LicenseEditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LicenseGraceSessionsRemaining {
            get {
                return this.LicenseGraceSessionsRemainingField;
            }
            set {
                this.LicenseGraceSessionsRemainingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.LicenseModel> LicenseModel {
            get {
                return this.LicenseModelField;
            }
            set {
                this.LicenseModelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LicenseServerName {
            get {
                return this.LicenseServerNameField;
            }
            set {
                this.LicenseServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int LicenseServerPort {
            get {
                return this.LicenseServerPortField;
            }
            set {
                this.LicenseServerPortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LicensedSessionsActive {
            get {
                return this.LicensedSessionsActiveField;
            }
            set {
                this.LicensedSessionsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LicensingBurnIn {
            get {
                return this.LicensingBurnInField;
            }
            set {
                this.LicensingBurnInField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LicensingBurnInDate {
            get {
                return this.LicensingBurnInDateField;
            }
            set {
                this.LicensingBurnInDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> LicensingGraceHoursLeft {
            get {
                return this.LicensingGraceHoursLeftField;
            }
            set {
                this.LicensingGraceHoursLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> LicensingGracePeriodActive {
            get {
                return this.LicensingGracePeriodActiveField;
            }
            set {
                this.LicensingGracePeriodActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> LicensingOutOfBoxGracePeriodActive {
            get {
                return this.LicensingOutOfBoxGracePeriodActiveField;
            }
            set {
                this.LicensingOutOfBoxGracePeriodActiveField = value;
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
        public bool SecureIcaRequired {
            get {
                return this.SecureIcaRequiredField;
            }
            set {
                this.SecureIcaRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool TrustRequestsSentToTheXmlServicePort {
            get {
                return this.TrustRequestsSentToTheXmlServicePortField;
            }
            set {
                this.TrustRequestsSentToTheXmlServicePortField = value;
            }
        }
    }
}


namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfiguredFTA", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ConfiguredFTA : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int ApplicationUidField;
        
        private string ContentTypeField;
        
        private string ExtensionNameField;
        
        private string HandlerDescriptionField;
        
        private string HandlerNameField;
        
        private string HandlerOpenArgumentsField;
        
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
        public int ApplicationUid {
            get {
                return this.ApplicationUidField;
            }
            set {
                this.ApplicationUidField = value;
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
        public string ExtensionName {
            get {
                return this.ExtensionNameField;
            }
            set {
                this.ExtensionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string HandlerDescription {
            get {
                return this.HandlerDescriptionField;
            }
            set {
                this.HandlerDescriptionField = value;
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
        public string HandlerOpenArguments {
            get {
                return this.HandlerOpenArgumentsField;
            }
            set {
                this.HandlerOpenArgumentsField = value;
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


namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Controller", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Controller : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] ActiveSiteServicesField;
        
        private int[] AssociatedHypervisorConnectionUidsField;
        
        private string ControllerVersionField;
        
        private string DNSNameField;

        private int DesktopsRegisteredField;
        
        private System.Nullable<System.DateTime> LastActivityTimeField;
        
        private System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerEvent> LastLicensingServerEventField;
        
        private string[] LastLicensingServerEventDetailsField;
        
        private System.Nullable<System.DateTime> LastLicensingServerEventTimeField;
        
        private System.Nullable<System.DateTime> LastStartTimeField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason[] LicensingGracePeriodReasonsField;
        
        private System.TimeSpan[] LicensingGracePeriodTimesRemainingField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.LicensingGraceState LicensingGraceStateField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerState LicensingServerStateField;
        
        private string MachineNameField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string OSTypeField;
        
        private string OSVersionField;
        
        private string SIDField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.ControllerState StateField;
        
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
        public string[] ActiveSiteServices {
            get {
                return this.ActiveSiteServicesField;
            }
            set {
                this.ActiveSiteServicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedHypervisorConnectionUids {
            get {
                return this.AssociatedHypervisorConnectionUidsField;
            }
            set {
                this.AssociatedHypervisorConnectionUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ControllerVersion {
            get {
                return this.ControllerVersionField;
            }
            set {
                this.ControllerVersionField = value;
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
        public int DesktopsRegistered {
            get {
                return this.DesktopsRegisteredField;
            }
            set {
                this.DesktopsRegisteredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastActivityTime {
            get {
                return this.LastActivityTimeField;
            }
            set {
                this.LastActivityTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerEvent> LastLicensingServerEvent {
            get {
                return this.LastLicensingServerEventField;
            }
            set {
                this.LastLicensingServerEventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] LastLicensingServerEventDetails {
            get {
                return this.LastLicensingServerEventDetailsField;
            }
            set {
                this.LastLicensingServerEventDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastLicensingServerEventTime {
            get {
                return this.LastLicensingServerEventTimeField;
            }
            set {
                this.LastLicensingServerEventTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastStartTime {
            get {
                return this.LastStartTimeField;
            }
            set {
                this.LastStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason[] LicensingGracePeriodReasons {
            get {
                return this.LicensingGracePeriodReasonsField;
            }
            set {
                this.LicensingGracePeriodReasonsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan[] LicensingGracePeriodTimesRemaining {
            get {
                return this.LicensingGracePeriodTimesRemainingField;
            }
            set {
                this.LicensingGracePeriodTimesRemainingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.LicensingGraceState LicensingGraceState {
            get {
                return this.LicensingGraceStateField;
            }
            set {
                this.LicensingGraceStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerState LicensingServerState {
            get {
                return this.LicensingServerStateField;
            }
            set {
                this.LicensingServerStateField = value;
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
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.ControllerState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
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


namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelayedHostingPowerAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class DelayedHostingPowerAction : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PowerManagementAction ActionField;
        
        private System.DateTime ActionDueTimeField;
        
        private string DNSNameField;
        
        private string HostedMachineNameField;

        private int HypervisorConnectionUidField;
        
        private string MachineNameField;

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
        public Obrotro.Dmc.Connector.Broker.Wcf.PowerManagementAction Action {
            get {
                return this.ActionField;
            }
            set {
                this.ActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime ActionDueTime {
            get {
                return this.ActionDueTimeField;
            }
            set {
                this.ActionDueTimeField = value;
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
        public string HostedMachineName {
            get {
                return this.HostedMachineNameField;
            }
            set {
                this.HostedMachineNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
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
