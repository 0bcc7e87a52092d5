namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PersistUserChanges", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PersistUserChanges
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnLocal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discard = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OnPvd = 2,
    }
}
