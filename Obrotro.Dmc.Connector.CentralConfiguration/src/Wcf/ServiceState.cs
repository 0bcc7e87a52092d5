using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ServiceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ServiceState
    {
        [EnumMember]
        Failed = -1,
        
        [EnumMember]
        Off = 0,
        
        [EnumMember]
        On = 1,
        
        [EnumMember]
        Active = 2
    }
}
