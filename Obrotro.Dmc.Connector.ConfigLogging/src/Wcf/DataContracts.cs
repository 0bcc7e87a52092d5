namespace Obrotro.Dmc.Connector.ConfigLogging.Wcf {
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

    /// <summary>
    /// A logged operation as an administrator started it.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="HighLevelOperation", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public class HighLevelOperation : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public System.Guid Id { get; set; }

        [DataMember]
        public System.DateTime? StartTime { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string User { get; set; }
    }

    /// <summary>
    /// The logging settings of the site: LoggingState is "Disabled", "Enabled", "Mandatory" or
    /// "NotSupported"; LoggingLocale is the culture name the logged texts are written in.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public class Site : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string LoggingLocale { get; set; }

        [DataMember]
        public string LoggingState { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LowLevelOperation", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public class LowLevelOperation : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="OperationDetail", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public class OperationDetail : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Resolvable", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.Definitions")]
    public class Resolvable : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DataStoreConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class DataStoreConfiguration : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Service", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class Service : IExtensibleDataObject {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ConfigurationLoggingStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public enum ConfigurationLoggingStatus : int {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="DatabaseType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public enum DatabaseType : int {
    }
}
