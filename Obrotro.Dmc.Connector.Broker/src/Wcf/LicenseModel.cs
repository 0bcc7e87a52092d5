namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicenseModel", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicenseModel
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Concurrent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDevice = 1,
    }
}
