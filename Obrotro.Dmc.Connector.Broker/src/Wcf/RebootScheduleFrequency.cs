namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RebootScheduleFrequency", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public enum RebootScheduleFrequency
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Daily = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Weekly = 1,
    }
}
