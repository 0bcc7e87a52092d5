namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoadEvaluatorRuleType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public enum LoadEvaluatorRuleType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CpuUtilization = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContextSwitches = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MemoryUsage = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageFaults = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scheduling = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageSwaps = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiskDataIO = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiskOperations = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IPRange = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationUserLoad = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerUserLoad = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoadThrottling = 13,
    }
}
