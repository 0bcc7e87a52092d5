using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    public enum ServiceStatus
    {
        [EnumMember]
        Stopped = 0,
        
        [EnumMember]
        DBUnconfigured = 1,
        
        [EnumMember]
        DBRejectedConnection = 2,
        
        [EnumMember]
        InvalidDBConfigured = 3,
        
        [EnumMember]
        DBNotFound = 4,
        
        [EnumMember]
        DBMissingOptionalFeature = 5,
        
        [EnumMember]
        DBMissingMandatoryFeature = 6,
        
        [EnumMember]
        DBNewerVersionThanService = 7,
        
        [EnumMember]
        DBOlderVersionThanService = 8,
        
        [EnumMember]
        DBVersionChangeInProgress = 9,
        
        [EnumMember]
        OK = 10,
        
        [EnumMember]
        PendingFailure = 11,
        
        [EnumMember]
        Failed = 12,
        
        [EnumMember]
        Unknown = 13,
        
        [EnumMember]
        ServiceNotInSiteDB = 14,
        
        [EnumMember]
        InvalidDBConnectionString = 15
    }
}
