namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAPolicyConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAPolicyConfiguration : XAObject {

        private string PolicyNameField;

        private System.Nullable<StreamingDeliveryOption> StreamingDeliveryOptionField;

        private System.Nullable<PolicyConfigurationState> StreamingDeliveryProtocolStateField;

        private System.Nullable<PolicyConfigurationState> WorkerGroupPreferenceAndFailoverStateField;

        private string[] WorkerGroupPreferencesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyName {
            get {
                return this.PolicyNameField;
            }
            set {
                this.PolicyNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<StreamingDeliveryOption> StreamingDeliveryOption {
            get {
                return this.StreamingDeliveryOptionField;
            }
            set {
                this.StreamingDeliveryOptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<PolicyConfigurationState> StreamingDeliveryProtocolState {
            get {
                return this.StreamingDeliveryProtocolStateField;
            }
            set {
                this.StreamingDeliveryProtocolStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<PolicyConfigurationState> WorkerGroupPreferenceAndFailoverState {
            get {
                return this.WorkerGroupPreferenceAndFailoverStateField;
            }
            set {
                this.WorkerGroupPreferenceAndFailoverStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerGroupPreferences {
            get {
                return this.WorkerGroupPreferencesField;
            }
            set {
                this.WorkerGroupPreferencesField = value;
            }
        }
    }
}
