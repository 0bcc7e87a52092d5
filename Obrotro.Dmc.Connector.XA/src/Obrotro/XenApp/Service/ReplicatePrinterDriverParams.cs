namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReplicatePrinterDriverParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class ReplicatePrinterDriverParams : TaskParams {
        
        private string[] DriverField;
        
        private bool OverwriteField;
        
        private string SourceServerNameField;
        
        private string[] TargetServerNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Driver {
            get {
                return this.DriverField;
            }
            set {
                this.DriverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Overwrite {
            get {
                return this.OverwriteField;
            }
            set {
                this.OverwriteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourceServerName {
            get {
                return this.SourceServerNameField;
            }
            set {
                this.SourceServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] TargetServerName {
            get {
                return this.TargetServerNameField;
            }
            set {
                this.TargetServerNameField = value;
            }
        }
    }
}
