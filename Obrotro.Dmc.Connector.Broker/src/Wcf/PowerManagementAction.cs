namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerManagementAction", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerManagementAction
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurnOn = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurnOff = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shutdown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reset = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restart = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspend = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resume = 6,
    }
}
