namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreparingSession = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reconnecting = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonBrokeredSession = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 6,
    }
}
