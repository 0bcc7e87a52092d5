namespace Obrotro.MachineCreation.Sdk {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiskImage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class DiskImage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DiskIdField;
        
        private string StorageIdField;
        
        private bool HasForgottenVMsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiskId {
            get {
                return this.DiskIdField;
            }
            set {
                this.DiskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StorageId {
            get {
                return this.StorageIdField;
            }
            set {
                this.StorageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool HasForgottenVMs {
            get {
                return this.HasForgottenVMsField;
            }
            set {
                this.HasForgottenVMsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DateTimeOffset", Namespace="http://schemas.datacontract.org/2004/07/System")]
    public struct DateTimeOffset : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime DateTimeField;
        
        private short OffsetMinutesField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime DateTime {
            get {
                return this.DateTimeField;
            }
            set {
                this.DateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public short OffsetMinutes {
            get {
                return this.OffsetMinutesField;
            }
            set {
                this.OffsetMinutesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObject", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.DataModel")]
    public class ScopedObject : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DescriptionField;
        
        private string ObjectIdField;
        
        private string ObjectNameField;
        
        private ScopedObjectType ObjectTypeField;
        
        private System.Nullable<System.Guid> ScopeIdField;
        
        private string ScopeNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectId {
            get {
                return this.ObjectIdField;
            }
            set {
                this.ObjectIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectName {
            get {
                return this.ObjectNameField;
            }
            set {
                this.ObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScopedObjectType ObjectType {
            get {
                return this.ObjectTypeField;
            }
            set {
                this.ObjectTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> ScopeId {
            get {
                return this.ScopeIdField;
            }
            set {
                this.ScopeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScopeName {
            get {
                return this.ScopeNameField;
            }
            set {
                this.ScopeNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopedObjectType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProvisionVMState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NewProvisioningSchemeState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProvisionedVirtualMachine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Task))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceConfigurationData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Service))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopeReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TaskTerminatingError))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReturnRecord[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObjectReferenceCount[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObjectReferenceCount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReturnCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScriptTypes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(JobType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiskRecord[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiskRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScopedObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MachineCreationStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkMap[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NetworkMap))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DiskImage))]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvisioningScheme", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProvVMInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExceptionSurrogate[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExceptionSurrogate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProvVMInfo[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VirtualMachineCreation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VirtualMachineCreation[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VMImage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NewProvisioningSchemeParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NewVmParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PublishImageParameters))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, ExceptionSurrogate[]>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(bool[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WorkflowStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DateTimeOffset))]
    public class ProvisioningScheme : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool CleanOnBootField;
        
        private string[] ControllerAddressField;
        
        private int CpuCountField;
        
        private int DiskSizeField;
        
        private string HostingUnitNameField;
        
        private System.Guid HostingUnitUidField;
        
        private string IdentityPoolNameField;
        
        private System.Guid IdentityPoolUidField;
        
        private int MachineCountField;
        
        private string MasterImageVMField;
        
        private System.DateTime MasterImageVMDateField;
        
        private int MemoryMBField;
        
        private Metadata[] MetadataField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;
        
        private string ProvisioningSchemeNameField;
        
        private System.Guid ProvisioningSchemeUidField;
        
        private System.Nullable<System.Guid> TaskIdField;
        
        private object VMMetadataField;
        
        private char PersonalVDiskDriveLetterField;
        
        private int PersonalVDiskDriveSizeField;
        
        private bool UsePersonalVDiskStorageField;
        
        private NetworkMap[] NetworkMapsField;
        
        private ScopeReference[] ScopesField;
        
        private bool DedicatedTenancyField;
        
        private string GpuTypeIdField;
        
        private bool ResetAdministratorPasswordsField;
        
        private string[] SecurityGroupsField;
        
        private string ServiceOfferingField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CleanOnBoot {
            get {
                return this.CleanOnBootField;
            }
            set {
                this.CleanOnBootField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ControllerAddress {
            get {
                return this.ControllerAddressField;
            }
            set {
                this.ControllerAddressField = value;
            }
        }
        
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
        public int DiskSize {
            get {
                return this.DiskSizeField;
            }
            set {
                this.DiskSizeField = value;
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
        public string IdentityPoolName {
            get {
                return this.IdentityPoolNameField;
            }
            set {
                this.IdentityPoolNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid IdentityPoolUid {
            get {
                return this.IdentityPoolUidField;
            }
            set {
                this.IdentityPoolUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MachineCount {
            get {
                return this.MachineCountField;
            }
            set {
                this.MachineCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterImageVM {
            get {
                return this.MasterImageVMField;
            }
            set {
                this.MasterImageVMField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime MasterImageVMDate {
            get {
                return this.MasterImageVMDateField;
            }
            set {
                this.MasterImageVMDateField = value;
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
        public Metadata[] Metadata {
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
        public string ProvisioningSchemeName {
            get {
                return this.ProvisioningSchemeNameField;
            }
            set {
                this.ProvisioningSchemeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProvisioningSchemeUid {
            get {
                return this.ProvisioningSchemeUidField;
            }
            set {
                this.ProvisioningSchemeUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> TaskId {
            get {
                return this.TaskIdField;
            }
            set {
                this.TaskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object VMMetadata {
            get {
                return this.VMMetadataField;
            }
            set {
                this.VMMetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public char PersonalVDiskDriveLetter {
            get {
                return this.PersonalVDiskDriveLetterField;
            }
            set {
                this.PersonalVDiskDriveLetterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int PersonalVDiskDriveSize {
            get {
                return this.PersonalVDiskDriveSizeField;
            }
            set {
                this.PersonalVDiskDriveSizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public bool UsePersonalVDiskStorage {
            get {
                return this.UsePersonalVDiskStorageField;
            }
            set {
                this.UsePersonalVDiskStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public NetworkMap[] NetworkMaps {
            get {
                return this.NetworkMapsField;
            }
            set {
                this.NetworkMapsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public ScopeReference[] Scopes {
            get {
                return this.ScopesField;
            }
            set {
                this.ScopesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public bool DedicatedTenancy {
            get {
                return this.DedicatedTenancyField;
            }
            set {
                this.DedicatedTenancyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string GpuTypeId {
            get {
                return this.GpuTypeIdField;
            }
            set {
                this.GpuTypeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public bool ResetAdministratorPasswords {
            get {
                return this.ResetAdministratorPasswordsField;
            }
            set {
                this.ResetAdministratorPasswordsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string ServiceOffering {
            get {
                return this.ServiceOfferingField;
            }
            set {
                this.ServiceOfferingField = value;
            }
        }
    }
}
