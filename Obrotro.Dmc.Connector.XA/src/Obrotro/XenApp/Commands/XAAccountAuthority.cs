namespace Obrotro.XenApp.Commands
{
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAAccountAuthority", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAAccountAuthority : XAObject {
        private Obrotro.XenApp.Commands.AccountAuthorityType AccountAuthorityTypeField;
        
        private string AliasNameField;
        
        private System.Nullable<int> IndentLevelField;
        
        private System.Nullable<bool> IsLocalField;
        
        private System.Nullable<bool> IsPrimaryField;
        
        private string PrimaryNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.AccountAuthorityType AccountAuthorityType {
            get {
                return this.AccountAuthorityTypeField;
            }
            set {
                this.AccountAuthorityTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AliasName {
            get {
                return this.AliasNameField;
            }
            set {
                this.AliasNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IndentLevel {
            get {
                return this.IndentLevelField;
            }
            set {
                this.IndentLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsLocal {
            get {
                return this.IsLocalField;
            }
            set {
                this.IsLocalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsPrimary {
            get {
                return this.IsPrimaryField;
            }
            set {
                this.IsPrimaryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryName {
            get {
                return this.PrimaryNameField;
            }
            set {
                this.PrimaryNameField = value;
            }
        }
    }
}
