namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CpuPriorityLevel", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum CpuPriorityLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BelowNormal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AboveNormal = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 5,
    }
}
