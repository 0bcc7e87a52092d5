namespace Obrotro.Dmc.Connector.Broker.Wcf {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorAlert", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class HypervisorAlert : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string HostingServerNameField;
        
        private int HypervisorConnectionUidField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.AlertMetric MetricField;
        
        private Obrotro.Dmc.Connector.Broker.Wcf.AlertSeverity SeverityField;
        
        private System.DateTime TimeField;
        
        private System.Nullable<System.TimeSpan> TriggerIntervalField;
        
        private System.Nullable<double> TriggerLevelField;
        
        private System.Nullable<System.TimeSpan> TriggerPeriodField;
        
        private System.Nullable<double> TriggerValueField;
        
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
        public string HostingServerName {
            get {
                return this.HostingServerNameField;
            }
            set {
                this.HostingServerNameField = value;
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
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.AlertMetric Metric {
            get {
                return this.MetricField;
            }
            set {
                this.MetricField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Obrotro.Dmc.Connector.Broker.Wcf.AlertSeverity Severity {
            get {
                return this.SeverityField;
            }
            set {
                this.SeverityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime Time {
            get {
                return this.TimeField;
            }
            set {
                this.TimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.TimeSpan> TriggerInterval {
            get {
                return this.TriggerIntervalField;
            }
            set {
                this.TriggerIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<double> TriggerLevel {
            get {
                return this.TriggerLevelField;
            }
            set {
                this.TriggerLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.TimeSpan> TriggerPeriod {
            get {
                return this.TriggerPeriodField;
            }
            set {
                this.TriggerPeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<double> TriggerValue {
            get {
                return this.TriggerValueField;
            }
            set {
                this.TriggerValueField = value;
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
