namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServerTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class ServerTaskParams : TaskParams {
        
        private bool EnableField;
        
        private bool ForceField;
        
        private bool LocalhostOnlyField;
        
        private Obrotro.XenApp.Commands.XAServer ServerTemplateField;
        
        private string[] ServersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enable {
            get {
                return this.EnableField;
            }
            set {
                this.EnableField = value;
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
        public bool LocalhostOnly {
            get {
                return this.LocalhostOnlyField;
            }
            set {
                this.LocalhostOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAServer ServerTemplate {
            get {
                return this.ServerTemplateField;
            }
            set {
                this.ServerTemplateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Servers {
            get {
                return this.ServersField;
            }
            set {
                this.ServersField = value;
            }
        }
    }
}
