namespace Obrotro.XenApp.Commands
{
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAFarm", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAFarm : XAObject {
        private System.Nullable<Obrotro.XenApp.Commands.AdministratorType> AdministratorTypeField;
        
        private string FarmNameField;
        
        private System.Version ServerVersionField;
        
        private System.Nullable<int> SessionCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.AdministratorType> AdministratorType {
            get {
                return this.AdministratorTypeField;
            }
            set {
                this.AdministratorTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FarmName {
            get {
                return this.FarmNameField;
            }
            set {
                this.FarmNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version ServerVersion {
            get {
                return this.ServerVersionField;
            }
            set {
                this.ServerVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SessionCount {
            get {
                return this.SessionCountField;
            }
            set {
                this.SessionCountField = value;
            }
        }
    }
}
