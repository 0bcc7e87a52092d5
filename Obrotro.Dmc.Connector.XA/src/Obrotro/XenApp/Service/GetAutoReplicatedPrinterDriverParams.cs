namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAutoReplicatedPrinterDriverParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAutoReplicatedPrinterDriverParams : TaskParams {
        
        private string[] DriverNameField;
        
        private Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] InputObjectField;
        
        private string ServerNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                this.DriverNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] InputObject {
            get {
                return this.InputObjectField;
            }
            set {
                this.InputObjectField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }
}
