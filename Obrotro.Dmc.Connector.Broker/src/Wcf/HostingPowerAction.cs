namespace Obrotro.Dmc.Connector.Broker.Wcf {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HostingPowerAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HostingPowerAction : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PowerManagementAction ActionField;
        
        private System.Nullable<System.DateTime> ActionCompletionTimeField;
        
        private System.Nullable<System.DateTime> ActionStartTimeField;
        
        private int ActualPriorityField;
        
        private int BasePriorityField;
        
        private string DNSNameField;
        
        private string FailureReasonField;
        
        private string HostedMachineNameField;
        
        private int HypervisorConnectionUidField;
        
        private string MachineNameField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private System.DateTime RequestTimeField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.PowerActionState StateField;
        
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
        public System.Nullable<System.DateTime> ActionCompletionTime {
            get {
                return this.ActionCompletionTimeField;
            }
            set {
                this.ActionCompletionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> ActionStartTime {
            get {
                return this.ActionStartTimeField;
            }
            set {
                this.ActionStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ActualPriority {
            get {
                return this.ActualPriorityField;
            }
            set {
                this.ActualPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int BasePriority {
            get {
                return this.BasePriorityField;
            }
            set {
                this.BasePriorityField = value;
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
        public string FailureReason {
            get {
                return this.FailureReasonField;
            }
            set {
                this.FailureReasonField = value;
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
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime RequestTime {
            get {
                return this.RequestTimeField;
            }
            set {
                this.RequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.PowerActionState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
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
