using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    /// <summary>
    /// Result of every service call: ReturnValue is "Success" or the name of the failure;
    /// OtherData carries details such as "Exception" and "Reason".
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ReturnRecord", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class ReturnRecord : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public Dictionary<string, string> OtherData { get; set; }

        [DataMember]
        public string ReturnValue { get; set; }
    }

    /// <summary>
    /// A registration of one service interface of the site.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Binding { get; set; }

        [DataMember]
        public string InterfaceType { get; set; }

        [DataMember]
        public System.Guid ServiceGroupUid { get; set; }

        [DataMember]
        public string ServiceType { get; set; }

        [DataMember]
        public int Version { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class Metadata : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Service", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public class Service : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// The site: its identity, product edition and licensing settings.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="Site", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public class Site : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public System.Uri LicenseServerUri { get; set; }

        [DataMember]
        public string LicensingBurnIn { get; set; }

        [DataMember]
        public string LicensingModel { get; set; }

        [DataMember]
        public Dictionary<string, string> MetadataMap { get; set; }

        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public string ProductEdition { get; set; }

        [DataMember]
        public System.Guid SiteGuid { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ServiceGroup", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public class ServiceGroup : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="LocalData", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Configuration.DataModel")]
    public class LocalData : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
