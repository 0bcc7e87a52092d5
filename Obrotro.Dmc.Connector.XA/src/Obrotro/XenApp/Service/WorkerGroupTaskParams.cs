namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerGroupTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class WorkerGroupTaskParams : TaskParams {
        
        private ObrotroCredential CredentialField;
        
        private bool ForceField;
        
        private string[] NamesField;
        
        private Obrotro.XenApp.Commands.XAWorkerGroup TemplateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObrotroCredential Credential {
            get {
                return this.CredentialField;
            }
            set {
                this.CredentialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAWorkerGroup Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
    }
}
