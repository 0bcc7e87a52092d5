namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ColorDepth", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum ColorDepth : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Colors8Bit = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Colors16Bit = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Colors32Bit = 3,
    }
}
