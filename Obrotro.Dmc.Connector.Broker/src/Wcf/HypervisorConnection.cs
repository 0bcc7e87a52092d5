namespace Obrotro.Dmc.Connector.Broker.Wcf {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorConnection", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HypervisorConnection : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] CapabilitiesField;
        
        private System.Guid HypHypervisorConnectionUidField;
        
        private bool IsReadyField;
        
        private int MachineCountField;
        
        private System.Nullable<int> MaxAbsoluteActiveActionsField;
        
        private System.Nullable<int> MaxAbsoluteNewActionsPerMinuteField;
        
        private System.Nullable<int> MaxAbsolutePvdPowerActionsField;
        
        private System.Nullable<int> MaxPercentageActiveActionsField;
        
        private System.Nullable<int> MaxPvdPowerActionsPercentageOfDesktopsField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string NameField;
        
        private string PreferredControllerField;
        
        private HypervisorConnectionState StateField;
        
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
        public string[] Capabilities {
            get {
                return this.CapabilitiesField;
            }
            set {
                this.CapabilitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid HypHypervisorConnectionUid {
            get {
                return this.HypHypervisorConnectionUidField;
            }
            set {
                this.HypHypervisorConnectionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IsReady {
            get {
                return this.IsReadyField;
            }
            set {
                this.IsReadyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int MachineCount {
            get {
                return this.MachineCountField;
            }
            set {
                this.MachineCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsoluteActiveActions {
            get {
                return this.MaxAbsoluteActiveActionsField;
            }
            set {
                this.MaxAbsoluteActiveActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsoluteNewActionsPerMinute {
            get {
                return this.MaxAbsoluteNewActionsPerMinuteField;
            }
            set {
                this.MaxAbsoluteNewActionsPerMinuteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxAbsolutePvdPowerActions {
            get {
                return this.MaxAbsolutePvdPowerActionsField;
            }
            set {
                this.MaxAbsolutePvdPowerActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxPercentageActiveActions {
            get {
                return this.MaxPercentageActiveActionsField;
            }
            set {
                this.MaxPercentageActiveActionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MaxPvdPowerActionsPercentageOfDesktops {
            get {
                return this.MaxPvdPowerActionsPercentageOfDesktopsField;
            }
            set {
                this.MaxPvdPowerActionsPercentageOfDesktopsField = value;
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
        public string PreferredController {
            get {
                return this.PreferredControllerField;
            }
            set {
                this.PreferredControllerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public HypervisorConnectionState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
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
