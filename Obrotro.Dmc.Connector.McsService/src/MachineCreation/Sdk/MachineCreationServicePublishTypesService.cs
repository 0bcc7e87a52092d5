namespace Obrotro.MachineCreation.Sdk {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Machine Creation Service Types
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualMachineCreation", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class VirtualMachineCreation : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ADAccountNameField;
        
        private string ADAccountSidField;
        
        private string DomainField;
        
        private string StatusField;
        
        private string StatusAdditionalInformationField;
        
        private string VMIdField;
        
        private string VMNameField;
        
        private ExceptionSurrogate[] DiagnosticInformationField;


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
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                this.DomainField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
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


        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public ExceptionSurrogate[] DiagnosticInformation {
            get {
                return this.DiagnosticInformationField;
            }
            set {
                this.DiagnosticInformationField = value;
            }
        }
    }


    /// <summary>
    /// This object contains information about a single VM Image
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VMImage", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class VMImage : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime DateField;
        
        private string MasterImageVMField;
        
        private string ProvisioningSchemeNameField;
        
        private System.Guid ProvisioningSchemeUidField;
        
        private System.Guid VMImageHistoryUidField;


        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                this.DateField = value;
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
        public System.Guid VMImageHistoryUid {
            get {
                return this.VMImageHistoryUidField;
            }
            set {
                this.VMImageHistoryUidField = value;
            }
        }
    }


    /// <summary>
    /// Parameters used to create a provisioning scheme.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewProvisioningSchemeParameters", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class NewProvisioningSchemeParameters : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AppScanResultsFileField;
        
        private bool CleanOnBootField;
        
        private int CpuCountField;
        
        private bool DedicatedTenancyField;
        
        private string HostingUnitNameField;
        
        private System.Guid HostingUnitUidField;
        
        private string IdentityPoolNameField;
        
        private System.Guid IdentityPoolUidField;
        
        private string MasterImageField;
        
        private string MasterImageHostingUnitNameField;
        
        private int MemoryMBField;
        
        private System.Collections.Generic.Dictionary<string, string> MetadataField;
        
        private string NameField;
        
        private NetworkMap[] NetworkMapsField;
        
        private bool NoImagePreparationField;
        
        private char PersonalVDiskDriveLetterField;
        
        private int PersonalVDiskDriveSizeField;
        
        private bool ResetAdministratorPasswordsField;
        
        private string[] ScopeField;
        
        private string[] SecurityGroupsField;
        
        private string ServiceOfferingField;
        
        private string VhdResultDestinationField;
        
        private string VhdTemplateSourceField;


        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppScanResultsFile {
            get {
                return this.AppScanResultsFileField;
            }
            set {
                this.AppScanResultsFileField = value;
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
        public int CpuCount {
            get {
                return this.CpuCountField;
            }
            set {
                this.CpuCountField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DedicatedTenancy {
            get {
                return this.DedicatedTenancyField;
            }
            set {
                this.DedicatedTenancyField = value;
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
        public string MasterImage {
            get {
                return this.MasterImageField;
            }
            set {
                this.MasterImageField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterImageHostingUnitName {
            get {
                return this.MasterImageHostingUnitNameField;
            }
            set {
                this.MasterImageHostingUnitNameField = value;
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
        public System.Collections.Generic.Dictionary<string, string> Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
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
        public NetworkMap[] NetworkMaps {
            get {
                return this.NetworkMapsField;
            }
            set {
                this.NetworkMapsField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoImagePreparation {
            get {
                return this.NoImagePreparationField;
            }
            set {
                this.NoImagePreparationField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public char PersonalVDiskDriveLetter {
            get {
                return this.PersonalVDiskDriveLetterField;
            }
            set {
                this.PersonalVDiskDriveLetterField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PersonalVDiskDriveSize {
            get {
                return this.PersonalVDiskDriveSizeField;
            }
            set {
                this.PersonalVDiskDriveSizeField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResetAdministratorPasswords {
            get {
                return this.ResetAdministratorPasswordsField;
            }
            set {
                this.ResetAdministratorPasswordsField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Scope {
            get {
                return this.ScopeField;
            }
            set {
                this.ScopeField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceOffering {
            get {
                return this.ServiceOfferingField;
            }
            set {
                this.ServiceOfferingField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VhdResultDestination {
            get {
                return this.VhdResultDestinationField;
            }
            set {
                this.VhdResultDestinationField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VhdTemplateSource {
            get {
                return this.VhdTemplateSourceField;
            }
            set {
                this.VhdTemplateSourceField = value;
            }
        }
    }


    /// <summary>
    /// Parameters used to create a virtual machine.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewVmParameters", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class NewVmParameters : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string[] AdAccountField;
        
        private bool AutoAssignVLANField;
        
        private int MachinesPerAssistantField;
        
        private int MaxAssistantsField;
        
        private NetworkMap[] NetworkMapsField;
        
        private string ProvSchemeNameField;
        
        private System.Guid ProvSchemeUidField;
        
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
        public string[] AdAccount {
            get {
                return this.AdAccountField;
            }
            set {
                this.AdAccountField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoAssignVLAN {
            get {
                return this.AutoAssignVLANField;
            }
            set {
                this.AutoAssignVLANField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MachinesPerAssistant {
            get {
                return this.MachinesPerAssistantField;
            }
            set {
                this.MachinesPerAssistantField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxAssistants {
            get {
                return this.MaxAssistantsField;
            }
            set {
                this.MaxAssistantsField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkMap[] NetworkMaps {
            get {
                return this.NetworkMapsField;
            }
            set {
                this.NetworkMapsField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvSchemeName {
            get {
                return this.ProvSchemeNameField;
            }
            set {
                this.ProvSchemeNameField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProvSchemeUid {
            get {
                return this.ProvSchemeUidField;
            }
            set {
                this.ProvSchemeUidField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] SecurityGroups {
            get {
                return this.SecurityGroupsField;
            }
            set {
                this.SecurityGroupsField = value;
            }
        }
    }


    /// <summary>
    /// The parameters used to publish a new image.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PublishImageParameters", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public class PublishImageParameters : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AppScanResultsFileField;
        
        private bool DoNotStoreOldImageField;
        
        private string MasterImageField;
        
        private string MasterImageHostingUnitNameField;
        
        private string ProvSchemeNameField;
        
        private System.Guid ProvSchemeUidField;
        
        private string VhdResultDestinationField;
        
        private string VhdTemplateSourceField;


        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AppScanResultsFile {
            get {
                return this.AppScanResultsFileField;
            }
            set {
                this.AppScanResultsFileField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DoNotStoreOldImage {
            get {
                return this.DoNotStoreOldImageField;
            }
            set {
                this.DoNotStoreOldImageField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterImage {
            get {
                return this.MasterImageField;
            }
            set {
                this.MasterImageField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterImageHostingUnitName {
            get {
                return this.MasterImageHostingUnitNameField;
            }
            set {
                this.MasterImageHostingUnitNameField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvSchemeName {
            get {
                return this.ProvSchemeNameField;
            }
            set {
                this.ProvSchemeNameField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ProvSchemeUid {
            get {
                return this.ProvSchemeUidField;
            }
            set {
                this.ProvSchemeUidField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VhdResultDestination {
            get {
                return this.VhdResultDestinationField;
            }
            set {
                this.VhdResultDestinationField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VhdTemplateSource {
            get {
                return this.VhdTemplateSourceField;
            }
            set {
                this.VhdTemplateSourceField = value;
            }
        }
    }


    /// <summary>
    /// Shared Service Types
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    public class ServiceInstance : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AddressField;
        
        private string BindingField;
        
        private string InterfaceTypeField;
        
        private Metadata[] MetadataField;
        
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
