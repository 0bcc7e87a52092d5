namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingGracePeriodReason", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicensingGracePeriodReason
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutOfBox = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerUnavailable = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicensesExhausted = 2,
    }
}
