namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAFileType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAFileType : XAObject {
        private string DescriptionField;
        
        private string[] ExecutablesField;
        
        private string[] ExtensionsField;
        
        private string FileTypeIdField;
        
        private string FileTypeNameField;
        
        private string[] MimeTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Executables {
            get {
                return this.ExecutablesField;
            }
            set {
                this.ExecutablesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Extensions {
            get {
                return this.ExtensionsField;
            }
            set {
                this.ExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTypeId {
            get {
                return this.FileTypeIdField;
            }
            set {
                this.FileTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTypeName {
            get {
                return this.FileTypeNameField;
            }
            set {
                this.FileTypeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MimeTypes {
            get {
                return this.MimeTypesField;
            }
            set {
                this.MimeTypesField = value;
            }
        }
    }
}
