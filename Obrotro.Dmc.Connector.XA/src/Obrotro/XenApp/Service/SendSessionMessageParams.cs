namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendSessionMessageParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class SendSessionMessageParams : SessionTaskParams {
        
        private string MessageBodyField;
        
        private Obrotro.XenApp.Commands.MessageBoxIcon MessageBoxIconField;
        
        private string MessageTitleField;
        
        private int TimeoutField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageBody {
            get {
                return this.MessageBodyField;
            }
            set {
                this.MessageBodyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.MessageBoxIcon MessageBoxIcon {
            get {
                return this.MessageBoxIconField;
            }
            set {
                this.MessageBoxIconField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageTitle {
            get {
                return this.MessageTitleField;
            }
            set {
                this.MessageTitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Timeout {
            get {
                return this.TimeoutField;
            }
            set {
                this.TimeoutField = value;
            }
        }
    }
}
