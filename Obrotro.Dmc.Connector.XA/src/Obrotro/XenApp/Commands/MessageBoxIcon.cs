namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageBoxIcon", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum MessageBoxIcon : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Information = 64,
    }
}
