namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingGraceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicensingGraceState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotActive = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Expired = 2,
    }
}
