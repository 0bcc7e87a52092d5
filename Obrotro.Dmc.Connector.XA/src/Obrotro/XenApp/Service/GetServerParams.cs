namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServerParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetServerParams : TaskParams {
        
        private string[] AccountAuthorityNameField;
        
        private string[] BrowserNameField;
        
        private bool CommonDataOnlyField;
        
        private string[] DriverNameField;
        
        private bool ExplicitOnlyField;
        
        private string[] FolderPathField;
        
        private string[] IdField;
        
        private Obrotro.XenApp.Commands.XAServer[] InputServerField;
        
        private string[] LoadEvaluatorNameField;
        
        private bool LocalhostOnlyField;
        
        private string[] NameField;
        
        private bool OnlineOnlyField;
        
        private string[] WorkerGroupNameField;
        
        private string[] ZoneNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AccountAuthorityName {
            get {
                return this.AccountAuthorityNameField;
            }
            set {
                this.AccountAuthorityNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommonDataOnly {
            get {
                return this.CommonDataOnlyField;
            }
            set {
                this.CommonDataOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                this.DriverNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExplicitOnly {
            get {
                return this.ExplicitOnlyField;
            }
            set {
                this.ExplicitOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAServer[] InputServer {
            get {
                return this.InputServerField;
            }
            set {
                this.InputServerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LoadEvaluatorName {
            get {
                return this.LoadEvaluatorNameField;
            }
            set {
                this.LoadEvaluatorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalhostOnly {
            get {
                return this.LocalhostOnlyField;
            }
            set {
                this.LocalhostOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnlineOnly {
            get {
                return this.OnlineOnlyField;
            }
            set {
                this.OnlineOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerGroupName {
            get {
                return this.WorkerGroupNameField;
            }
            set {
                this.WorkerGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ZoneName {
            get {
                return this.ZoneNameField;
            }
            set {
                this.ZoneNameField = value;
            }
        }
    }
}
