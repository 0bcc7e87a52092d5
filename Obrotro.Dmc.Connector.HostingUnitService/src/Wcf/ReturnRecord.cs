namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Obrotro.Dmc.Connector.HostingUnitService.Wcf;


    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore", Name="ReturnRecord")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReturnRecord : object, System.Runtime.Serialization.IExtensibleDataObject {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] FormatItemsField;
        
        private System.Collections.Generic.Dictionary<string, string> OtherDataField;
        
        private string ReturnTypeField;
        
        private string ReturnValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string[] FormatItems {
            get {
                return this.FormatItemsField;
            }
            set {
                this.FormatItemsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> OtherData {
            get {
                return this.OtherDataField;
            }
            set {
                this.OtherDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnType {
            get {
                return this.ReturnTypeField;
            }
            set {
                this.ReturnTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string ReturnValue {
            get {
                return this.ReturnValueField;
            }
            set {
                this.ReturnValueField = value;
            }
        }
    }
}
