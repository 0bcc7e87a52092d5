namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountAuthorityType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum AccountAuthorityType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NTDomain = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Nds = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="AccountTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.FlagsAttribute()]
    public enum AccountTypes {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganizationalUnit = 64,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Country = 128,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 256,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alias = 512,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locality = 1024,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Folder = 2048,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdministratorType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum AdministratorType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewOnly = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ApplicationType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum ApplicationType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerInstalled = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerDesktop = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Content = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamedToServer = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamedToClient = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamedToClientOrInstalled = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StreamedToClientOrStreamedToServer = 7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AudioType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    public enum AudioType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Basic = 2,
    }
}
