namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewAutoReplicatedPrinterDriverParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class NewAutoReplicatedPrinterDriverParams : TaskParams {
        
        private Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] DriverField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] Driver {
            get {
                return this.DriverField;
            }
            set {
                this.DriverField = value;
            }
        }
    }
}
