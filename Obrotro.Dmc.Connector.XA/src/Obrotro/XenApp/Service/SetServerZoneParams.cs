namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetServerZoneParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class SetServerZoneParams : TaskParams {
        
        private System.Nullable<Obrotro.XenApp.Commands.ZoneElectionPreference> ElectionPreferenceField;
        
        private bool ForceField;
        
        private string[] ServersField;
        
        private string ZoneNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.ZoneElectionPreference> ElectionPreference {
            get {
                return this.ElectionPreferenceField;
            }
            set {
                this.ElectionPreferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Servers {
            get {
                return this.ServersField;
            }
            set {
                this.ServersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZoneName {
            get {
                return this.ZoneNameField;
            }
            set {
                this.ZoneNameField = value;
            }
        }
    }
}
