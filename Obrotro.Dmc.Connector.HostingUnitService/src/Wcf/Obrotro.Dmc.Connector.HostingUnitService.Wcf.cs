namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HostingUnit", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class HostingUnit : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string HostingUnitNameField;
        
        private System.Guid HostingUnitUidField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorConnection HypervisorConnectionField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string NetworkIdField;
        
        private string NetworkPathField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Network[] PermittedNetworksField;
        
        private string RootIdField;
        
        private string RootPathField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Storage[] StorageField;

        private bool VMTaggingEnabledField;

        private bool UseLocalStorageCachingField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Storage[] PersonalvDiskStorageField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.GpuType[] GpuTypeField;

        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.AvailabilityZone[] AvailabilityZonesField;
        
        private string FullPathField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostingUnitName {
            get {
                return this.HostingUnitNameField;
            }
            set {
                this.HostingUnitNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid HostingUnitUid {
            get {
                return this.HostingUnitUidField;
            }
            set {
                this.HostingUnitUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorConnection HypervisorConnection {
            get {
                return this.HypervisorConnectionField;
            }
            set {
                this.HypervisorConnectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkId {
            get {
                return this.NetworkIdField;
            }
            set {
                this.NetworkIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkPath {
            get {
                return this.NetworkPathField;
            }
            set {
                this.NetworkPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Network[] PermittedNetworks {
            get {
                return this.PermittedNetworksField;
            }
            set {
                this.PermittedNetworksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootId {
            get {
                return this.RootIdField;
            }
            set {
                this.RootIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootPath {
            get {
                return this.RootPathField;
            }
            set {
                this.RootPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Storage[] Storage {
            get {
                return this.StorageField;
            }
            set {
                this.StorageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VMTaggingEnabled {
            get {
                return this.VMTaggingEnabledField;
            }
            set {
                this.VMTaggingEnabledField = value;
            }
        }

       [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public bool UseLocalStorageCaching {
            get {
                return this.UseLocalStorageCachingField;
            }
            set {
                this.UseLocalStorageCachingField = value;
            }
        }

       [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Storage[] PersonalvDiskStorage {
            get {
                return this.PersonalvDiskStorageField;
            }
            set {
                this.PersonalvDiskStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.GpuType[] GpuType {
            get {
                return this.GpuTypeField;
            }
            set {
                this.GpuTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.AvailabilityZone[] AvailabilityZones {
            get {
                return this.AvailabilityZonesField;
            }
            set {
                this.AvailabilityZonesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string FullPath {
            get {
                return this.FullPathField;
            }
            set {
                this.FullPathField = value;
            }
        }
    }
}


namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HypervisorPlugin", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class HypervisorPlugin : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.ConnectionType ConnectionTypeField;
        
        private string DisplayNameField;
        
        private string PluginFactoryNameField;

        private bool UsesCloudInfrastructureField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.ConnectionType ConnectionType {
            get {
                return this.ConnectionTypeField;
            }
            set {
                this.ConnectionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PluginFactoryName {
            get {
                return this.PluginFactoryNameField;
            }
            set {
                this.PluginFactoryNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesCloudInfrastructure {
            get {
                return this.UsesCloudInfrastructureField;
            }
            set {
                this.UsesCloudInfrastructureField = value;
            }
        }
    }
}


namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VmSnapshotConfigurationObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class VmSnapshotConfigurationObject : Obrotro.Dmc.Connector.HostingUnitService.Wcf.ItemConfigurationObject {
        
        private int CpuCountField;
        
        private int HardDiskSizeGBField;
        
        private int MemoryMBField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.NetworkMapping[] NetworkMappingsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CpuCount {
            get {
                return this.CpuCountField;
            }
            set {
                this.CpuCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HardDiskSizeGB {
            get {
                return this.HardDiskSizeGBField;
            }
            set {
                this.HardDiskSizeGBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MemoryMB {
            get {
                return this.MemoryMBField;
            }
            set {
                this.MemoryMBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.NetworkMapping[] NetworkMappings {
            get {
                return this.NetworkMappingsField;
            }
            set {
                this.NetworkMappingsField = value;
            }
        }
    }
}


namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkMapping", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.DataModel")]
    public class NetworkMapping : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DeviceIdField;
        
        private string DeviceNameField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Network NetworkField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName {
            get {
                return this.DeviceNameField;
            }
            set {
                this.DeviceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Network Network {
            get {
                return this.NetworkField;
            }
            set {
                this.NetworkField = value;
            }
        }
    }
}


namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewHostingUnitParameters", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Host.Definitions")]
    public class NewHostingUnitParameters : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] AvailabilityZonePathsField;
        
        private System.Guid ConnectionIdField;
        
        private string ConnectionNameField;
        
        private string[] GpuTypePathsField;
        
        private string NameField;
        
        private string[] NetworkPathsField;
        
        private string[] PvdStoragePathsField;
        
        private string RootPathField;
        
        private string[] StoragePathsField;
        
        private bool UseLocalStorageCachingField;
        
        private bool VmTaggingEnabledField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AvailabilityZonePaths {
            get {
                return this.AvailabilityZonePathsField;
            }
            set {
                this.AvailabilityZonePathsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ConnectionId {
            get {
                return this.ConnectionIdField;
            }
            set {
                this.ConnectionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConnectionName {
            get {
                return this.ConnectionNameField;
            }
            set {
                this.ConnectionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] GpuTypePaths {
            get {
                return this.GpuTypePathsField;
            }
            set {
                this.GpuTypePathsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] NetworkPaths {
            get {
                return this.NetworkPathsField;
            }
            set {
                this.NetworkPathsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] PvdStoragePaths {
            get {
                return this.PvdStoragePathsField;
            }
            set {
                this.PvdStoragePathsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RootPath {
            get {
                return this.RootPathField;
            }
            set {
                this.RootPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] StoragePaths {
            get {
                return this.StoragePathsField;
            }
            set {
                this.StoragePathsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseLocalStorageCaching {
            get {
                return this.UseLocalStorageCachingField;
            }
            set {
                this.UseLocalStorageCachingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VmTaggingEnabled {
            get {
                return this.VmTaggingEnabledField;
            }
            set {
                this.VmTaggingEnabledField = value;
            }
        }
    }
}

namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AddressField;
        
        private string BindingField;
        
        private string InterfaceTypeField;
        
        private Obrotro.Dmc.Connector.HostingUnitService.Wcf.Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string ServiceAccountField;
        
        private string ServiceAccountSidField;
        
        private string ServiceGroupNameField;
        
        private System.Guid ServiceGroupUidField;
        
        private System.Guid ServiceInstanceUidField;
        
        private string ServiceTypeField;
        
        private int VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
}

namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf
{
    /// <summary>
    /// Class PublishTypesClient
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PublishTypesClient : System.ServiceModel.ClientBase<Obrotro.Dmc.Connector.HostingUnitService.Wcf.IPublishTypes>, IPublishTypes
    {
        /// <summary>
        /// PublishTypesClient constructor
        /// </summary>
        public PublishTypesClient()
        {
        }
        
        /// <summary>
        /// PublishTypesClient constructor
        /// </summary>
        public PublishTypesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        /// <summary>
        /// PublishTypesClient constructor
        /// </summary>
        public PublishTypesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        /// <summary>
        /// PublishTypesClient constructor
        /// </summary>
        public PublishTypesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        /// <summary>
        /// PublishTypesClient constructor
        /// </summary>
        public PublishTypesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        /// <summary>
        /// PublishScopedObject service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.ScopedObject PublishScopedObject()
        {
            return base.Channel.PublishScopedObject();
        }

        /// <summary>
        /// PublishReturnCode service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.ReturnCode PublishReturnCode()
        {
            return base.Channel.PublishReturnCode();
        }
        
        /// <summary>
        /// PublishScriptTypes service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.ScriptTypes PublishScriptTypes()
        {
            return base.Channel.PublishScriptTypes();
        }
        
        /// <summary>
        /// PublishService service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.Service PublishService()
        {
            return base.Channel.PublishService();
        }
        
        /// <summary>
        /// PublishStatus service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HostStatus PublishStatus()
        {
            return base.Channel.PublishStatus();
        }
        
        /// <summary>
        /// PublishHostingUnit service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HostingUnit PublishHostingUnit()
        {
            return base.Channel.PublishHostingUnit();
        }
        
        /// <summary>
        /// PublishHypervisorPlugin service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorPlugin PublishHypervisorPlugin()
        {
            return base.Channel.PublishHypervisorPlugin();
        }
        
        /// <summary>
        /// PublishHypervisorObject service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorObject PublishHypervisorObject()
        {
            return base.Channel.PublishHypervisorObject();
        }

        /// <summary>
        /// PublishHypervisorConnection service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorConnection PublishHypervisorConnection()
        {
            return base.Channel.PublishHypervisorConnection();
        }
        
        /// <summary>
        /// PublishHypervisorVMObject service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorVMObject PublishHypervisorVMObject()
        {
            return base.Channel.PublishHypervisorVMObject();
        }
        
        /// <summary>
        /// PublishHypervisorSecurityGroupObject service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorSecurityGroupObject PublishHypervisorSecurityGroupObject()
        {
            return base.Channel.PublishHypervisorSecurityGroupObject();
        }
        
        /// <summary>
        /// PublishHypervisorSecurityGroupRule service operation
        /// </summary>
        public Obrotro.Dmc.Connector.HostingUnitService.Wcf.HypervisorSecurityGroupRule PublishHypervisorSecurityGroupRule()
        {
            return base.Channel.PublishHypervisorSecurityGroupRule();
        }
    }
}
