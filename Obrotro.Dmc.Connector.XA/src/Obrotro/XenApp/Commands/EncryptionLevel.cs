namespace Obrotro.XenApp.Commands {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EncryptionLevel", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum EncryptionLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LogOn = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bits40 = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bits56 = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bits128 = 5,
    }
}
