namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionConnectionState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum SessionConnectionState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connected = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connecting = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shadowing = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disconnected = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idle = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Listening = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resetting = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Down = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initializing = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stale = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Licensed = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unlicensed = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reconnected = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WTSActive = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WTSConnected = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WTSDisconnected = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WTSIdle = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WTSShadow = 19,
    }
}
