namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAAccount", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAAccount : XAObject {
        private XAAccountAuthority AccountAuthorityField;
        
        private string AccountDisplayNameField;
        
        private string AccountIdField;
        
        private string AccountNameField;
        
        private Obrotro.XenApp.Commands.AccountTypes AccountTypeField;
        
        private string OtherNameField;
        
        private string SearchPathField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XAAccountAuthority AccountAuthority {
            get {
                return this.AccountAuthorityField;
            }
            set {
                this.AccountAuthorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountDisplayName {
            get {
                return this.AccountDisplayNameField;
            }
            set {
                this.AccountDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName {
            get {
                return this.AccountNameField;
            }
            set {
                this.AccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.AccountTypes AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OtherName {
            get {
                return this.OtherNameField;
            }
            set {
                this.OtherNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchPath {
            get {
                return this.SearchPathField;
            }
            set {
                this.SearchPathField = value;
            }
        }
    }
}
