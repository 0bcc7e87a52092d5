namespace Obrotro.Dmc.Connector.MonitoringService.Wcf {
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Result of every service call: ReturnValue is "Success" or the name of the failure;
    /// OtherData carries details such as "Exception" and "Reason".
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ReturnRecord : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public Dictionary<string, string> OtherData { get; set; }

        [DataMember]
        public string ReturnValue { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DataStoreConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class DataStoreConfiguration : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    public enum ServiceStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopped = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBUnconfigured = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBRejectedConnection = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConfigured = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNotFound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingOptionalFeature = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingMandatoryFeature = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNewerVersionThanService = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOlderVersionThanService = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBVersionChangeInProgress = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingFailure = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceNotInSiteDB = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 15,
    }
}
