namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SendSessionMessageParams))]
    public partial class SessionTaskParams : TaskParams {
        
        private Obrotro.XenApp.Commands.XASession[] SessionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASession[] Sessions {
            get {
                return this.SessionsField;
            }
            set {
                this.SessionsField = value;
            }
        }
    }
}
