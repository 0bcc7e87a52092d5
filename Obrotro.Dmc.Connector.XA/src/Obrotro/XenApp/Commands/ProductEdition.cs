namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductEdition", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum ProductEdition : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advanced = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enterprise = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Platinum = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 4,
    }
}
