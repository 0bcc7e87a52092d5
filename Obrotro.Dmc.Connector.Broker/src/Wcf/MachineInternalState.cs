namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineInternalState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum MachineInternalState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = -3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftRegistered = -2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Available = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unavailable = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullCapacity = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 3,
    }
}
