namespace Obrotro.XenApp.Commands
{
    using System;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAConfigurationLog", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAConfigurationLog : XAObject {
        private System.Nullable<Obrotro.XenApp.Commands.AuthenticationMode> AuthenticationModeField;
        
        private System.Nullable<bool> ChangesWhileDisconnectedAllowedField;
        
        private string ConnectionStringField;
        
        private System.Nullable<bool> CredentialsOnClearLogRequiredField;
        
        private System.Nullable<Obrotro.XenApp.Commands.DatabaseType> DatabaseTypeField;
        
        private System.Nullable<bool> LoggingEnabledField;
        
        private string UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.AuthenticationMode> AuthenticationMode {
            get {
                return this.AuthenticationModeField;
            }
            set {
                this.AuthenticationModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ChangesWhileDisconnectedAllowed {
            get {
                return this.ChangesWhileDisconnectedAllowedField;
            }
            set {
                this.ChangesWhileDisconnectedAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionString {
            get {
                return this.ConnectionStringField;
            }
            set {
                this.ConnectionStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CredentialsOnClearLogRequired {
            get {
                return this.CredentialsOnClearLogRequiredField;
            }
            set {
                this.CredentialsOnClearLogRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.DatabaseType> DatabaseType {
            get {
                return this.DatabaseTypeField;
            }
            set {
                this.DatabaseTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LoggingEnabled {
            get {
                return this.LoggingEnabledField;
            }
            set {
                this.LoggingEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
}
