namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObjectType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum ScopedObjectType
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesktopGroup = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Catalog = 1,
    }
}
