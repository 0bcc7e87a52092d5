namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionSupport", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SessionSupport
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleSession = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiSession = 1,
    }
}
