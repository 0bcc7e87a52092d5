namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineFaultState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum MachineFaultState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToStart = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StuckOnBoot = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaxCapacity = 4,
    }
}
