namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="XAObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAApplication))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XASession))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAClientModule))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAMemoryOptimizationInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAServerLoad))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAServer))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAPrinterDriver))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAAutoReplicatedPrinterDriver))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAAccount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAAccountAuthority))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAApplicationReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAAdministrator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAApplicationIcon))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAConfigurationLog))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAFarm))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAFolder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XALoadEvaluator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAPolicy))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAPolicyFilter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAPolicyConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAPolicySearchItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAFileType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAServerHotfix))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XASessionProcess))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XASessionProfile))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XASessionPrinter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAStreamingSession))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XAWorkerGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Commands.XAWorkerGroupServer))]
    public partial class XAObject : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string MachineNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
    }
}
