namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineCommandTrigger", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum MachineCommandTrigger
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextContact = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Broker = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogOn = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Logoff = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnect = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reconnect = 5,
    }
}
