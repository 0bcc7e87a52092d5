namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZoneElectionPreference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum ZoneElectionPreference : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MostPreferred = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preferred = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultPreference = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPreferred = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkerMode = 5,
    }
}
