namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum ProcessState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initialized = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ready = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Running = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standby = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Terminated = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InTransit = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Executive = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingFreePage = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingPagedIn = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingPoolAlloc = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Delayed = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingUserRequest = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventHigh = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EventLow = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LpcReceive = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LpcReply = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitingMemory = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageOut = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WaitOther = 20,
    }
}
