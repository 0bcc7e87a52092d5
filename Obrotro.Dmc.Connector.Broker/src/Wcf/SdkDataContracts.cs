namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UnconfiguredMachine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class UnconfiguredMachine : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AgentVersionField;
        
        private string ControllerDNSNameField;
        
        private string DNSNameField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel? FunctionalLevelField;
        
        private System.DateTime? LastDeregistrationTimeField;
        
        private string MachineNameField;
        
        private string OSTypeField;
        
        private string OSVersionField;
        
        private string SIDField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport? SessionSupportField;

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
        public Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel? FunctionalLevel {
            get {
                return this.FunctionalLevelField;
            }
            set {
                this.FunctionalLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime? LastDeregistrationTime {
            get {
                return this.LastDeregistrationTimeField;
            }
            set {
                this.LastDeregistrationTimeField = value;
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
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport? SessionSupport {
            get {
                return this.SessionSupportField;
            }
            set {
                this.SessionSupportField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineSynchronousCommandResponse", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class MachineSynchronousCommandResponse : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CategoryField;
        
        private string CommandNameField;
        
        private byte[] CommandResponseDataField;
        
        private string ErrorMessageField;
        
        private string StatusField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandName {
            get {
                return this.CommandNameField;
            }
            set {
                this.CommandNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] CommandResponseData {
            get {
                return this.CommandResponseDataField;
            }
            set {
                this.CommandResponseDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GroupInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class GroupInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int CountField;
        
        private string NameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Count {
            get {
                return this.CountField;
            }
            set {
                this.CountField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkObjectReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.SDKTools")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RegistrationState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DeregistrationReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Session))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ControllerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.VMToolsState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.WindowsConnectionSetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.IntPtr[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.StartMenuShortcut))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.BrokerCacheObjects))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.TimeSchemeDays))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerTimeScheme))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ColorDepth))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PrivateDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootCycleState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleDays))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootScheduleFrequency))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RebootSchedule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.RemotePCAccount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ProvisioningType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionSupport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionAppState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionMode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopSummaryState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PersistUserChanges))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Session[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionLinger))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionPreLaunch))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SharedDesktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicenseModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Site[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Site))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Tag[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Tag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SendMessageStyle))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfiguredFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Controller[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Controller))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingServerEvent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGracePeriodReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.LicensingGraceState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerManagementAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DelayedHostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DeliveryType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.FunctionalLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SessionChangeHostingAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.User[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.EntitlementPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PowerActionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HostingPowerAction))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorAlert))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AlertMetric))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AlertSeverity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnectionState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.HypervisorConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Icon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Icon[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.BrokerLeaseType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Lease[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Lease))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScheduledReboot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllocationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineFaultState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionFailureReason))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineInternalState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.PvdStage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Machine[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Machine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommandState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommandTrigger))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineCommand))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AdminFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Application[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Application))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.CpuPriorityLevel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllowedConnection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AllowedUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.IPAddressRange))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Catalog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.CatalogKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConnectionLog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Desktop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.DesktopUsage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ImportedFTA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Scope))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopedObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ScopedObjectType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.UnconfiguredMachine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.MachineSynchronousCommandResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.GroupInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AccessPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppAssignmentPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AppEntitlementPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ApplicationInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.AssignmentPolicyRule[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Catalog[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ConfigurationSlot[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.SdkObjectReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.Broker.Wcf.Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(int[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(long[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.TimeSpan[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(char[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(float[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(short[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ushort[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(uint[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ulong[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(sbyte[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(double[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.IntPtr))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.UIntPtr[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.UIntPtr))]
    public class SdkObjectReference : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool IsUniqueIdField;
        
        private string PropertyNameField;
        
        private object PropertyValueField;
        
        private string TypeNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsUniqueId {
            get {
                return this.IsUniqueIdField;
            }
            set {
                this.IsUniqueIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public object PropertyValue {
            get {
                return this.PropertyValueField;
            }
            set {
                this.PropertyValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AddressField;
        
        private string BindingField;
        
        private string InterfaceTypeField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string ServiceAccountField;
        
        private string ServiceAccountSidField;
        
        private string ServiceGroupNameField;
        
        private System.Guid ServiceGroupUidField;
        
        private System.Guid ServiceInstanceUidField;
        
        private string ServiceTypeField;
        
        private int VersionField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.Broker.Wcf.Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string PropertyField;
        
        private string ValueField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
