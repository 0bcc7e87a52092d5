namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationMode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum AuthenticationMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Native = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Integrated = 2,
    }
}
