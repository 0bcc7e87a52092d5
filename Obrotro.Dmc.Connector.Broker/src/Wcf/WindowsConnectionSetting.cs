namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WindowsConnectionSetting", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum WindowsConnectionSetting
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogonEnabled = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Draining = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DrainingUntilRestart = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogonDisabled = 3,
    }
}
