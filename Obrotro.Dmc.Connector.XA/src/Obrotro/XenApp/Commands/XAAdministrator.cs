namespace Obrotro.XenApp.Commands
{
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAAdministrator", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAAdministrator : XAObject {
        private string AdministratorIdField;
        
        private string AdministratorNameField;
        
        private System.Nullable<Obrotro.XenApp.Commands.AdministratorType> AdministratorTypeField;
        
        private System.Nullable<bool> EnabledField;
        
        private Obrotro.XenApp.Commands.FarmPrivilege[] FarmPrivilegesField;
        
        private Obrotro.XenApp.Commands.AdministratorFolder[] FolderPrivilegesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdministratorId {
            get {
                return this.AdministratorIdField;
            }
            set {
                this.AdministratorIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdministratorName {
            get {
                return this.AdministratorNameField;
            }
            set {
                this.AdministratorNameField = value;
            }
        }
        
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
        public System.Nullable<bool> Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.FarmPrivilege[] FarmPrivileges {
            get {
                return this.FarmPrivilegesField;
            }
            set {
                this.FarmPrivilegesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.AdministratorFolder[] FolderPrivileges {
            get {
                return this.FolderPrivilegesField;
            }
            set {
                this.FolderPrivilegesField = value;
            }
        }
    }
}
