namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PowerState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum PowerState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unmanaged = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unavailable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurningOn = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TurningOff = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspending = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resuming = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSupported = 10,
    }
}
