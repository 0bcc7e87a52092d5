namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LicensingServerState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum LicensingServerState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompleteConfiguration = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotConnected = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StartupLicenseNotInstalled = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incompatible = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 5,
    }
}
