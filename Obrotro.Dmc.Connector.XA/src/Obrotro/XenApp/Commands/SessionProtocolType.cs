namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SessionProtocolType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum SessionProtocolType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ica = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rdp = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Console = 3,
    }
}
