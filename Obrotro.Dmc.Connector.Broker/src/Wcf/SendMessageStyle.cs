namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendMessageStyle", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum SendMessageStyle
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Exclamation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 3,
    }
}
