namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectSessionParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class ConnectSessionParams : TaskParams {
        
        private string ClientNameField;
        
        private ObrotroCredential CredentialField;
        
        private string ServerNameField;
        
        private System.Nullable<int> SourceSessionIdField;
        
        private System.Nullable<int> TargetSessionIdField;
        
        private bool WaitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }
        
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
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SourceSessionId {
            get {
                return this.SourceSessionIdField;
            }
            set {
                this.SourceSessionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TargetSessionId {
            get {
                return this.TargetSessionIdField;
            }
            set {
                this.TargetSessionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Wait {
            get {
                return this.WaitField;
            }
            set {
                this.WaitField = value;
            }
        }
    }
}
