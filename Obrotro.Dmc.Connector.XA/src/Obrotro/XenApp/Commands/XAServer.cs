namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAServer", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAServer : XAObject {

        private System.Nullable<ProductEdition> ObrotroEditionField;

        private string ObrotroEditionStringField;

        private System.Nullable<System.DateTime> ObrotroInstallDateField;

        private string ObrotroInstallPathField;

        private string ObrotroProductNameField;

        private string ObrotroServicePackField;

        private System.Version ObrotroVersionField;

        private System.Nullable<ZoneElectionPreference> ElectionPreferenceField;

        private string FolderPathField;

        private string[] IPAddressesField;

        private System.Nullable<int> IcaPortNumberField;

        private System.Nullable<bool> Is64BitField;

        private System.Nullable<bool> IsSpoolerHealthyField;

        private string LicenseServerNameField;

        private System.Nullable<int> LicenseServerPortNumberField;

        private System.Nullable<LogOnMode> LogOnModeField;

        private System.Nullable<bool> LogOnsEnabledField;

        private string OSServicePackField;

        private System.Version OSVersionField;

        private System.Nullable<PcmMode> PcmModeField;

        private System.Nullable<int> RdpPortNumberField;

        private string ServerFqdnField;

        private string ServerIdField;

        private string ServerNameField;

        private System.Nullable<int> SessionCountField;

        private string ZoneNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ProductEdition> ObrotroEdition {
            get {
                return this.ObrotroEditionField;
            }
            set {
                this.ObrotroEditionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObrotroEditionString {
            get {
                return this.ObrotroEditionStringField;
            }
            set {
                this.ObrotroEditionStringField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ObrotroInstallDate {
            get {
                return this.ObrotroInstallDateField;
            }
            set {
                this.ObrotroInstallDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObrotroInstallPath {
            get {
                return this.ObrotroInstallPathField;
            }
            set {
                this.ObrotroInstallPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObrotroProductName {
            get {
                return this.ObrotroProductNameField;
            }
            set {
                this.ObrotroProductNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObrotroServicePack {
            get {
                return this.ObrotroServicePackField;
            }
            set {
                this.ObrotroServicePackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version ObrotroVersion {
            get {
                return this.ObrotroVersionField;
            }
            set {
                this.ObrotroVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ZoneElectionPreference> ElectionPreference {
            get {
                return this.ElectionPreferenceField;
            }
            set {
                this.ElectionPreferenceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IPAddresses {
            get {
                return this.IPAddressesField;
            }
            set {
                this.IPAddressesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IcaPortNumber {
            get {
                return this.IcaPortNumberField;
            }
            set {
                this.IcaPortNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Is64Bit {
            get {
                return this.Is64BitField;
            }
            set {
                this.Is64BitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSpoolerHealthy {
            get {
                return this.IsSpoolerHealthyField;
            }
            set {
                this.IsSpoolerHealthyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseServerName {
            get {
                return this.LicenseServerNameField;
            }
            set {
                this.LicenseServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LicenseServerPortNumber {
            get {
                return this.LicenseServerPortNumberField;
            }
            set {
                this.LicenseServerPortNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<LogOnMode> LogOnMode {
            get {
                return this.LogOnModeField;
            }
            set {
                this.LogOnModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LogOnsEnabled {
            get {
                return this.LogOnsEnabledField;
            }
            set {
                this.LogOnsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OSServicePack {
            get {
                return this.OSServicePackField;
            }
            set {
                this.OSServicePackField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Version OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<PcmMode> PcmMode {
            get {
                return this.PcmModeField;
            }
            set {
                this.PcmModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RdpPortNumber {
            get {
                return this.RdpPortNumberField;
            }
            set {
                this.RdpPortNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerFqdn {
            get {
                return this.ServerFqdnField;
            }
            set {
                this.ServerFqdnField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerId {
            get {
                return this.ServerIdField;
            }
            set {
                this.ServerIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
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
