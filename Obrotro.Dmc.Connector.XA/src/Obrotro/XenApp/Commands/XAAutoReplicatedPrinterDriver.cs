namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAAutoReplicatedPrinterDriver", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAAutoReplicatedPrinterDriver : XAObject {

        private string DriverIdField;

        private string DriverNameField;

        private System.Nullable<bool> OverwriteField;

        private string ServerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverId {
            get {
                return this.DriverIdField;
            }
            set {
                this.DriverIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DriverName {
            get {
                return this.DriverNameField;
            }
            set {
                this.DriverNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Overwrite {
            get {
                return this.OverwriteField;
            }
            set {
                this.OverwriteField = value;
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
    }
}
