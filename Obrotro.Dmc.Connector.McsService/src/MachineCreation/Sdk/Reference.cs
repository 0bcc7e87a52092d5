namespace Obrotro.MachineCreation.Sdk {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkMap", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public partial class NetworkMap : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DeviceIdField;
        
        private string NetworkIdField;
        
        private string NetworkPathField;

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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvisionedVirtualMachine", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public partial class ProvisionedVirtualMachine : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ADAccountNameField;
        
        private string ADAccountSidField;
        
        private int CpuCountField;
        
        private System.DateTime CreationDateField;
        
        private string DomainField;
        
        private bool ImageOutOfDateField;
        
        private bool LockField;
        
        private int MemoryMBField;
        
        private string ProvisioningSchemeNameField;
        
        private System.Guid ProvisioningSchemeUidField;
        
        private string TagField;
        
        private string VMIdField;
        
        private string VMNameField;
        
        private string AssignedImageField;
        
        private string BootedImageField;
        
        private System.Guid HostingUnitUidField;
        
        private System.Guid HypervisorConnectionUidField;
        
        private int IdentityDiskIndexField;
        
        private System.DateTime LastBootTimeField;
        
        private int OSDiskIndexField;
        
        private System.Nullable<int> PersonalVDiskIndexField;
        
        private string PersonalVDiskStorageField;
        
        private string StorageIdField;
        
        private Obrotro.MachineCreation.Sdk.NetworkMap[] NetworkMapsField;
        
        private string IdentityDiskIdField;
        
        private string IdentityDiskStorageField;
        
        private string PersonalVDiskIdField;
        
        private string[] SecurityGroupsField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ADAccountName {
            get {
                return this.ADAccountNameField;
            }
            set {
                this.ADAccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ADAccountSid {
            get {
                return this.ADAccountSidField;
            }
            set {
                this.ADAccountSidField = value;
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
        public System.DateTime CreationDate {
            get {
                return this.CreationDateField;
            }
            set {
                this.CreationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                this.DomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ImageOutOfDate {
            get {
                return this.ImageOutOfDateField;
            }
            set {
                this.ImageOutOfDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lock {
            get {
                return this.LockField;
            }
            set {
                this.LockField = value;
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
        public string Tag {
            get {
                return this.TagField;
            }
            set {
                this.TagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VMId {
            get {
                return this.VMIdField;
            }
            set {
                this.VMIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VMName {
            get {
                return this.VMNameField;
            }
            set {
                this.VMNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string AssignedImage {
            get {
                return this.AssignedImageField;
            }
            set {
                this.AssignedImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string BootedImage {
            get {
                return this.BootedImageField;
            }
            set {
                this.BootedImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public System.Guid HostingUnitUid {
            get {
                return this.HostingUnitUidField;
            }
            set {
                this.HostingUnitUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public System.Guid HypervisorConnectionUid {
            get {
                return this.HypervisorConnectionUidField;
            }
            set {
                this.HypervisorConnectionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public int IdentityDiskIndex {
            get {
                return this.IdentityDiskIndexField;
            }
            set {
                this.IdentityDiskIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public System.DateTime LastBootTime {
            get {
                return this.LastBootTimeField;
            }
            set {
                this.LastBootTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public int OSDiskIndex {
            get {
                return this.OSDiskIndexField;
            }
            set {
                this.OSDiskIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public System.Nullable<int> PersonalVDiskIndex {
            get {
                return this.PersonalVDiskIndexField;
            }
            set {
                this.PersonalVDiskIndexField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public string PersonalVDiskStorage {
            get {
                return this.PersonalVDiskStorageField;
            }
            set {
                this.PersonalVDiskStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public string StorageId {
            get {
                return this.StorageIdField;
            }
            set {
                this.StorageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public Obrotro.MachineCreation.Sdk.NetworkMap[] NetworkMaps {
            get {
                return this.NetworkMapsField;
            }
            set {
                this.NetworkMapsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public string IdentityDiskId {
            get {
                return this.IdentityDiskIdField;
            }
            set {
                this.IdentityDiskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public string IdentityDiskStorage {
            get {
                return this.IdentityDiskStorageField;
            }
            set {
                this.IdentityDiskStorageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public string PersonalVDiskId {
            get {
                return this.PersonalVDiskIdField;
            }
            set {
                this.PersonalVDiskIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=27)]
        public string[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvVMInfo", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public partial class ProvVMInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ADAccountSidField;
        
        private string DiskIdField;
        
        private string DomainField;
        
        private string PrimaryDiskControllerIdField;
        
        private string StatusAdditionalInformationField;
        
        private string StorageIdField;
        
        private string VMIdField;
        
        private string VMNameField;
        
        private VMStatus VMStatusField;
        
        private Obrotro.MachineCreation.Sdk.ExceptionSurrogate[] DiagnosticInformationField;
        
        private string PersonalVDiskStorageIdField;
        
        private Obrotro.MachineCreation.Sdk.NetworkMap[] NetworkMapsField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ADAccountSid {
            get {
                return this.ADAccountSidField;
            }
            set {
                this.ADAccountSidField = value;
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
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                this.DomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryDiskControllerId {
            get {
                return this.PrimaryDiskControllerIdField;
            }
            set {
                this.PrimaryDiskControllerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusAdditionalInformation {
            get {
                return this.StatusAdditionalInformationField;
            }
            set {
                this.StatusAdditionalInformationField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VMId {
            get {
                return this.VMIdField;
            }
            set {
                this.VMIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VMName {
            get {
                return this.VMNameField;
            }
            set {
                this.VMNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VMStatus VMStatus {
            get {
                return this.VMStatusField;
            }
            set {
                this.VMStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Obrotro.MachineCreation.Sdk.ExceptionSurrogate[] DiagnosticInformation {
            get {
                return this.DiagnosticInformationField;
            }
            set {
                this.DiagnosticInformationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string PersonalVDiskStorageId {
            get {
                return this.PersonalVDiskStorageIdField;
            }
            set {
                this.PersonalVDiskStorageIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public Obrotro.MachineCreation.Sdk.NetworkMap[] NetworkMaps {
            get {
                return this.NetworkMapsField;
            }
            set {
                this.NetworkMapsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExceptionSurrogate", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public partial class ExceptionSurrogate : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DetailsField;
        
        private string ExceptionTypeField;
        
        private Obrotro.MachineCreation.Sdk.ExceptionSurrogate InnerExceptionField;
        
        private string MessageField;
        
        private System.Collections.Generic.Dictionary<string, string> PropertiesField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExceptionType {
            get {
                return this.ExceptionTypeField;
            }
            set {
                this.ExceptionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.MachineCreation.Sdk.ExceptionSurrogate InnerException {
            get {
                return this.InnerExceptionField;
            }
            set {
                this.InnerExceptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> Properties {
            get {
                return this.PropertiesField;
            }
            set {
                this.PropertiesField = value;
            }
        }
    }
}
