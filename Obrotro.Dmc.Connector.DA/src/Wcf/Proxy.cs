using Obrotro.Dmc.Connector.DA;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obrotro.Dmc.Connector.DA.Wcf
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Permission", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Permission : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DescriptionField;

        private string GroupIdField;

        private string GroupNameField;

        private string IdField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private string[] OperationsField;

        private bool ReadOnlyField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string GroupId {
            get {
                return this.GroupIdField;
            }
            set {
                this.GroupIdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string GroupName {
            get {
                return this.GroupNameField;
            }
            set {
                this.GroupNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] Operations {
            get {
                return this.OperationsField;
            }
            set {
                this.OperationsField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ReadOnly {
            get {
                return this.ReadOnlyField;
            }
            set {
                this.ReadOnlyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SdkObjectReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Scope))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Role))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Permission))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Administrator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Administrator[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Right[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Right))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.PermissionGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.RoleConfiguration))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.DelegatedAdminStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SdkObjectReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Role[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Scope[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.SdkTypeSize))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ServiceInstance[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ServiceInstance))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ServiceState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ScopeReference[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ScopeReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ScopeReference[][]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ReturnCode))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ScriptTypes))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceStatus))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.ReturnRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Metadata))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.Dmc.Connector.DA.Wcf.Service))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(string[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(object[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Guid[]))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Version[]))]
    public partial class SdkObjectReference : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string NameField;

        private object UniqueIdField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public object UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                this.UniqueIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelegatedAdminStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    public enum DelegatedAdminStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleFileRequired = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdminNotFound = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationNotFound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionNotFound = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoleNotFound = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastFullAdmin = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdminAlreadyExists = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoleAlreadyExists = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScopeAlreadyExists = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectInUse = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPath = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullAdminMustUseAllScope = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotModifyBuiltInRole = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CannotModifyBuiltInScope = 15,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Service", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Service : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string[] ActiveSiteServicesField;

        private Obrotro.Dmc.Connector.DA.Wcf.ServiceState CurrentStateField;

        private string DNSNameField;

        private string DatabaseUserNameField;

        private System.DateTime LastActivityTimeField;

        private System.DateTime LastStartTimeField;

        private string MachineNameField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string OSTypeField;

        private string OSVersionField;

        private string SIDField;

        private System.Guid ServiceHostIdField;

        private string ServiceVersionField;

        private int UidField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ActiveSiteServices {
            get {
                return this.ActiveSiteServicesField;
            }
            set {
                this.ActiveSiteServicesField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.DA.Wcf.ServiceState CurrentState {
            get {
                return this.CurrentStateField;
            }
            set {
                this.CurrentStateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DNSName {
            get {
                return this.DNSNameField;
            }
            set {
                this.DNSNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DatabaseUserName {
            get {
                return this.DatabaseUserNameField;
            }
            set {
                this.DatabaseUserNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastActivityTime {
            get {
                return this.LastActivityTimeField;
            }
            set {
                this.LastActivityTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastStartTime {
            get {
                return this.LastStartTimeField;
            }
            set {
                this.LastStartTimeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OSType {
            get {
                return this.OSTypeField;
            }
            set {
                this.OSTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OSVersion {
            get {
                return this.OSVersionField;
            }
            set {
                this.OSVersionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SID {
            get {
                return this.SIDField;
            }
            set {
                this.SIDField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceHostId {
            get {
                return this.ServiceHostIdField;
            }
            set {
                this.ServiceHostIdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion {
            get {
                return this.ServiceVersionField;
            }
            set {
                this.ServiceVersionField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopeReference", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ScopeReference : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private System.Guid ScopeIdField;

        private string ScopeNameField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid ScopeId {
            get {
                return this.ScopeIdField;
            }
            set {
                this.ScopeIdField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstance", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ServiceInstance : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string AddressField;

        private string BindingField;

        private string InterfaceTypeField;

        private Obrotro.Dmc.Connector.DA.Wcf.Metadata[] MetadataField;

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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Binding {
            get {
                return this.BindingField;
            }
            set {
                this.BindingField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InterfaceType {
            get {
                return this.InterfaceTypeField;
            }
            set {
                this.InterfaceTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.Dmc.Connector.DA.Wcf.Metadata[] Metadata {
            get {
                return this.MetadataField;
            }
            set {
                this.MetadataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccount {
            get {
                return this.ServiceAccountField;
            }
            set {
                this.ServiceAccountField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceAccountSid {
            get {
                return this.ServiceAccountSidField;
            }
            set {
                this.ServiceAccountSidField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceGroupName {
            get {
                return this.ServiceGroupNameField;
            }
            set {
                this.ServiceGroupNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceGroupUid {
            get {
                return this.ServiceGroupUidField;
            }
            set {
                this.ServiceGroupUidField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ServiceInstanceUid {
            get {
                return this.ServiceInstanceUidField;
            }
            set {
                this.ServiceInstanceUidField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceType {
            get {
                return this.ServiceTypeField;
            }
            set {
                this.ServiceTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Metadata", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XDInterServiceTypes")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Metadata : object, System.Runtime.Serialization.IExtensibleDataObject {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string PropertyField;

        private string ValueField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Property {
            get {
                return this.PropertyField;
            }
            set {
                this.PropertyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
