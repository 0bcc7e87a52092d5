using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "RemotePCAccount", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class RemotePCAccount : IExtensibleDataObject
    {
        [DataMember(EmitDefaultValue = false)]
        public bool AllowSubfolderMatches { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int CatalogUid { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string[] MachinesExcluded { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string[] MachinesIncluded { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string OU { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Uid { get; set; }

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get;
            set;
        }
    }
}
