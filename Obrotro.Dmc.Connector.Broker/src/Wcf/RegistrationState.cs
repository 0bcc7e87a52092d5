namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegistrationState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RegistrationState
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unregistered = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initializing = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Registered = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AgentError = 3,
    }
}
