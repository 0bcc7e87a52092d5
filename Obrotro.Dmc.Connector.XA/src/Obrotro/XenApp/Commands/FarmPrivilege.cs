namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FarmPrivilege", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum FarmPrivilege : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewFarm = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditZone = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditConfigurationLog = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditFarmOther = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewAdmins = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogOnConsole = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogOnWIConsole = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewLoadEvaluators = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignLoadEvaluators = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditLoadEvaluators = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewLoadBalancingPolicies = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EditLoadBalancingPolicies = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewPrinterDrivers = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReplicatePrinterDrivers = 14,
    }
}
