namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetSessionParams : TaskParams {
        
        private Obrotro.XenApp.Commands.XAAccount[] AccountField;
        
        private string BrowserNameField;
        
        private int DataLevelField;
        
        private Obrotro.XenApp.Commands.XASession[] InputObjectField;
        
        private bool LocalhostOnlyField;
        
        private string ServerNameField;
        
        private int[] SessionIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccount[] Account {
            get {
                return this.AccountField;
            }
            set {
                this.AccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DataLevel {
            get {
                return this.DataLevelField;
            }
            set {
                this.DataLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASession[] InputObject {
            get {
                return this.InputObjectField;
            }
            set {
                this.InputObjectField = value;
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
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                this.SessionIdField = value;
            }
        }
    }
}
