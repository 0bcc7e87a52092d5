namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogOnMode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum LogOnMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllowLogOns = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProhibitNewLogOnsUntilRestart = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProhibitNewLogOns = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProhibitLogOns = 4,
    }
}
