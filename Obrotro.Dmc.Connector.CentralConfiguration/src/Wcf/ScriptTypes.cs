using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ScriptTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ScriptTypes
    {
        [EnumMember]
        Database = 1,
        
        [EnumMember]
        FullDatabase = 1,
        
        [EnumMember]
        Instance = 2,
        
        [EnumMember]
        Login = 4,
        
        [EnumMember]
        Evict = 8
    }
}
