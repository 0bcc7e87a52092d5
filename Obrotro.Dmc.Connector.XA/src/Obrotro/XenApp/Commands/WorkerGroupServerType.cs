namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerGroupServerType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum WorkerGroupServerType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByFarmServer = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByServerGroup = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ByOU = 3,
    }
}
