namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAPolicyFilter", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAPolicyFilter : XAObject {

        private System.Nullable<bool> AccessControlEnabledField;

        private string[] AccessSessionConditionsField;

        private System.Nullable<bool> AccountEnabledField;

        private System.Nullable<bool> AllowConnectionsThroughAccessGatewayField;

        private System.Nullable<bool> AllowOtherConnectionsField;

        private XAAccount[] AllowedAccountsField;

        private string[] AllowedClientNamesField;

        private string[] AllowedIPAddressesField;

        private System.Nullable<bool> ApplyToAllClientIPAddressesField;

        private System.Nullable<bool> ApplyToAllClientNamesField;

        private System.Nullable<bool> ApplyToAllExplicitAccountsField;

        private System.Nullable<bool> ApplyToAnonymousAccountsField;

        private System.Nullable<bool> ClientIPAddressEnabledField;

        private System.Nullable<bool> ClientNameEnabledField;

        private XAAccount[] DeniedAccountsField;

        private string[] DeniedClientNamesField;

        private string[] DeniedIPAddressesField;

        private string PolicyNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccessControlEnabled {
            get {
                return this.AccessControlEnabledField;
            }
            set {
                this.AccessControlEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AccessSessionConditions {
            get {
                return this.AccessSessionConditionsField;
            }
            set {
                this.AccessSessionConditionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccountEnabled {
            get {
                return this.AccountEnabledField;
            }
            set {
                this.AccountEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AllowConnectionsThroughAccessGateway {
            get {
                return this.AllowConnectionsThroughAccessGatewayField;
            }
            set {
                this.AllowConnectionsThroughAccessGatewayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AllowOtherConnections {
            get {
                return this.AllowOtherConnectionsField;
            }
            set {
                this.AllowOtherConnectionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XAAccount[] AllowedAccounts {
            get {
                return this.AllowedAccountsField;
            }
            set {
                this.AllowedAccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AllowedClientNames {
            get {
                return this.AllowedClientNamesField;
            }
            set {
                this.AllowedClientNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AllowedIPAddresses {
            get {
                return this.AllowedIPAddressesField;
            }
            set {
                this.AllowedIPAddressesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApplyToAllClientIPAddresses {
            get {
                return this.ApplyToAllClientIPAddressesField;
            }
            set {
                this.ApplyToAllClientIPAddressesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApplyToAllClientNames {
            get {
                return this.ApplyToAllClientNamesField;
            }
            set {
                this.ApplyToAllClientNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApplyToAllExplicitAccounts {
            get {
                return this.ApplyToAllExplicitAccountsField;
            }
            set {
                this.ApplyToAllExplicitAccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApplyToAnonymousAccounts {
            get {
                return this.ApplyToAnonymousAccountsField;
            }
            set {
                this.ApplyToAnonymousAccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ClientIPAddressEnabled {
            get {
                return this.ClientIPAddressEnabledField;
            }
            set {
                this.ClientIPAddressEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ClientNameEnabled {
            get {
                return this.ClientNameEnabledField;
            }
            set {
                this.ClientNameEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public XAAccount[] DeniedAccounts {
            get {
                return this.DeniedAccountsField;
            }
            set {
                this.DeniedAccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DeniedClientNames {
            get {
                return this.DeniedClientNamesField;
            }
            set {
                this.DeniedClientNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DeniedIPAddresses {
            get {
                return this.DeniedIPAddressesField;
            }
            set {
                this.DeniedIPAddressesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyName {
            get {
                return this.PolicyNameField;
            }
            set {
                this.PolicyNameField = value;
            }
        }
    }
}
