namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VMToolsState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum VMToolsState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPresent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Running = 3,
    }
}
