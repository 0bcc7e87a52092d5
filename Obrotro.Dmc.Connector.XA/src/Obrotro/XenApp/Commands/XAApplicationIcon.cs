namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAApplicationIcon", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public partial class XAApplicationIcon : XAObject {
        private string BrowserNameField;
        
        private string EncodedIconDataField;
        
        private byte[] IconDataField;
        
        private string[] IconFormatsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncodedIconData {
            get {
                return this.EncodedIconDataField;
            }
            set {
                this.EncodedIconDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] IconData {
            get {
                return this.IconDataField;
            }
            set {
                this.IconDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IconFormats {
            get {
                return this.IconFormatsField;
            }
            set {
                this.IconFormatsField = value;
            }
        }
    }
}
