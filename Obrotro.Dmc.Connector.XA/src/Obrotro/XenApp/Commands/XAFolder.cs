namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAFolder", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public class XAFolder : XAObject {

        private string FolderIdField;

        private string FolderPathField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderId {
            get {
                return this.FolderIdField;
            }
            set {
                this.FolderIdField = value;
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
    }
}
