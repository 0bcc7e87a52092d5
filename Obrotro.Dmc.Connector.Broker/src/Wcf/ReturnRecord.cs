namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Return record.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class ReturnRecord : IExtensibleDataObject
    {
        /// <summary>
        /// Extension data holder.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Error data.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> ErrorDataField;
        
        /// <summary>
        /// Return type.
        /// </summary>
        private string ReturnTypeField;
        
        /// <summary>
        /// Return value.
        /// </summary>
        private string ReturnValueField;
        
        /// <summary>
        /// Gets or sets extension data.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }

            set
            {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets error data.
        /// </summary>
        [DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> ErrorData
        {
            get
            {
                return this.ErrorDataField;
            }

            set
            {
                this.ErrorDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets return type.
        /// </summary>
        [DataMemberAttribute()]
        public string ReturnType
        {
            get
            {
                return this.ReturnTypeField;
            }

            set
            {
                this.ReturnTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets return value.
        /// </summary>
        [DataMemberAttribute()]
        public string ReturnValue
        {
            get
            {
                return this.ReturnValueField;
            }

            set
            {
                this.ReturnValueField = value;
            }
        }
    }
}
