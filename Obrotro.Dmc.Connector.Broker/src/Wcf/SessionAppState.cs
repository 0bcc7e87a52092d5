namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionAppState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionAppState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreLogon = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreLaunched = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Desktop = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lingering = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoApps = 5,
    }
}
