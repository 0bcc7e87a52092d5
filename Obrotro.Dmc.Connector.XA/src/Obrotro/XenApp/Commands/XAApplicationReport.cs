namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAApplicationReport", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAApplicationReport : XAApplication {
        private XAAccount[] AccountsField;
        
        private XAFileType[] FileTypesField;
        
        private byte[] IconDataField;
        
        private string[] ServerNamesField;
        
        private string[] WorkerGroupNamesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XAAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XAFileType[] FileTypes {
            get {
                return this.FileTypesField;
            }
            set {
                this.FileTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IconData {
            get {
                return this.IconDataField;
            }
            set {
                this.IconDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerNames {
            get {
                return this.ServerNamesField;
            }
            set {
                this.ServerNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerGroupNames {
            get {
                return this.WorkerGroupNamesField;
            }
            set {
                this.WorkerGroupNamesField = value;
            }
        }
    }
}
