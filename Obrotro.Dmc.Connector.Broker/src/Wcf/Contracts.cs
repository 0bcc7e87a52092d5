namespace Obrotro.Dmc.Connector.Broker.Wcf {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineCommand", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class MachineCommand : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string CategoryField;

        private byte[] CommandDataField;

        private string CommandNameField;

        private System.Nullable<System.DateTime> CompletionTimeField;

        private string[] DesktopGroupNamesField;

        private string MachineNameField;

        private System.Nullable<int> MachineUidField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private System.DateTime RequestTimeField;

        private System.TimeSpan SendDeadlineField;

        private System.Nullable<System.DateTime> SendDeadlineTimeField;

        private System.Nullable<MachineCommandTrigger> SendTriggerField;

        private System.Nullable<long> SessionUidField;

        private MachineCommandState StateField;

        private bool SynchronousField;

        private long UidField;

        private string UserField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] CommandData {
            get {
                return this.CommandDataField;
            }
            set {
                this.CommandDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandName {
            get {
                return this.CommandNameField;
            }
            set {
                this.CommandNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> CompletionTime {
            get {
                return this.CompletionTimeField;
            }
            set {
                this.CompletionTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] DesktopGroupNames {
            get {
                return this.DesktopGroupNamesField;
            }
            set {
                this.DesktopGroupNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> MachineUid {
            get {
                return this.MachineUidField;
            }
            set {
                this.MachineUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.DateTime RequestTime {
            get {
                return this.RequestTimeField;
            }
            set {
                this.RequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.TimeSpan SendDeadline {
            get {
                return this.SendDeadlineField;
            }
            set {
                this.SendDeadlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> SendDeadlineTime {
            get {
                return this.SendDeadlineTimeField;
            }
            set {
                this.SendDeadlineTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<MachineCommandTrigger> SendTrigger {
            get {
                return this.SendTriggerField;
            }
            set {
                this.SendTriggerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<long> SessionUid {
            get {
                return this.SessionUidField;
            }
            set {
                this.SessionUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public MachineCommandState State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Synchronous {
            get {
                return this.SynchronousField;
            }
            set {
                this.SynchronousField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public long Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineConfiguration", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class MachineConfiguration : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int ConfigurationSlotUidField;

        private string DescriptionField;

        private int[] DesktopGroupUidsField;

        private string LeafNameField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private byte[] PolicyField;

        private int UidField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ConfigurationSlotUid {
            get {
                return this.ConfigurationSlotUidField;
            }
            set {
                this.ConfigurationSlotUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] DesktopGroupUids {
            get {
                return this.DesktopGroupUidsField;
            }
            set {
                this.DesktopGroupUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LeafName {
            get {
                return this.LeafNameField;
            }
            set {
                this.LeafNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] Policy {
            get {
                return this.PolicyField;
            }
            set {
                this.PolicyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminFolder", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AdminFolder : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int DirectChildAdminFoldersField;

        private int DirectChildApplicationsField;

        private string FolderNameField;

        private System.Guid LastChangeIdField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private int ParentAdminFolderUidField;

        private int TotalChildApplicationsField;

        private int UidField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DirectChildAdminFolders {
            get {
                return this.DirectChildAdminFoldersField;
            }
            set {
                this.DirectChildAdminFoldersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DirectChildApplications {
            get {
                return this.DirectChildApplicationsField;
            }
            set {
                this.DirectChildApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FolderName {
            get {
                return this.FolderNameField;
            }
            set {
                this.FolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid LastChangeId {
            get {
                return this.LastChangeIdField;
            }
            set {
                this.LastChangeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int ParentAdminFolderUid {
            get {
                return this.ParentAdminFolderUidField;
            }
            set {
                this.ParentAdminFolderUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int TotalChildApplications {
            get {
                return this.TotalChildApplicationsField;
            }
            set {
                this.TotalChildApplicationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Application", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class Application : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string AdminFolderNameField;

        private int AdminFolderUidField;

        private string ApplicationNameField;

        private ApplicationType ApplicationTypeField;

        private int[] AssociatedDesktopGroupPrioritiesField;

        private System.Guid[] AssociatedDesktopGroupUUIDsField;

        private int[] AssociatedDesktopGroupUidsField;

        private string[] AssociatedUserFullNamesField;

        private string[] AssociatedUserNamesField;

        private string[] AssociatedUserUPNsField;

        private string BrowserNameField;

        private string ClientFolderField;

        private string CommandLineArgumentsField;

        private string CommandLineExecutableField;

        private CpuPriorityLevel CpuPriorityLevelField;

        private string DescriptionField;

        private bool EnabledField;

        private bool IconFromClientField;

        private System.Nullable<int> IconUidField;

        private string[] MetadataKeysField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private string PublishedNameField;

        private bool SecureCmdLineArgumentsEnabledField;

        private bool ShortcutAddedToDesktopField;

        private bool ShortcutAddedToStartMenuField;

        private string StartMenuFolderField;

        private System.Guid UUIDField;

        private int UidField;

        private bool UserFilterEnabledField;

        private bool VisibleField;

        private bool WaitForPrinterCreationField;

        private string WorkingDirectoryField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AdminFolderName {
            get {
                return this.AdminFolderNameField;
            }
            set {
                this.AdminFolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int AdminFolderUid {
            get {
                return this.AdminFolderUidField;
            }
            set {
                this.AdminFolderUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                this.ApplicationNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ApplicationType ApplicationType {
            get {
                return this.ApplicationTypeField;
            }
            set {
                this.ApplicationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupPriorities {
            get {
                return this.AssociatedDesktopGroupPrioritiesField;
            }
            set {
                this.AssociatedDesktopGroupPrioritiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid[] AssociatedDesktopGroupUUIDs {
            get {
                return this.AssociatedDesktopGroupUUIDsField;
            }
            set {
                this.AssociatedDesktopGroupUUIDsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int[] AssociatedDesktopGroupUids {
            get {
                return this.AssociatedDesktopGroupUidsField;
            }
            set {
                this.AssociatedDesktopGroupUidsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserFullNames {
            get {
                return this.AssociatedUserFullNamesField;
            }
            set {
                this.AssociatedUserFullNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserNames {
            get {
                return this.AssociatedUserNamesField;
            }
            set {
                this.AssociatedUserNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AssociatedUserUPNs {
            get {
                return this.AssociatedUserUPNsField;
            }
            set {
                this.AssociatedUserUPNsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClientFolder {
            get {
                return this.ClientFolderField;
            }
            set {
                this.ClientFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandLineArguments {
            get {
                return this.CommandLineArgumentsField;
            }
            set {
                this.CommandLineArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CommandLineExecutable {
            get {
                return this.CommandLineExecutableField;
            }
            set {
                this.CommandLineExecutableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public CpuPriorityLevel CpuPriorityLevel {
            get {
                return this.CpuPriorityLevelField;
            }
            set {
                this.CpuPriorityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IconFromClient {
            get {
                return this.IconFromClientField;
            }
            set {
                this.IconFromClientField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<int> IconUid {
            get {
                return this.IconUidField;
            }
            set {
                this.IconUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] MetadataKeys {
            get {
                return this.MetadataKeysField;
            }
            set {
                this.MetadataKeysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PublishedName {
            get {
                return this.PublishedNameField;
            }
            set {
                this.PublishedNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool SecureCmdLineArgumentsEnabled {
            get {
                return this.SecureCmdLineArgumentsEnabledField;
            }
            set {
                this.SecureCmdLineArgumentsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShortcutAddedToDesktop {
            get {
                return this.ShortcutAddedToDesktopField;
            }
            set {
                this.ShortcutAddedToDesktopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ShortcutAddedToStartMenu {
            get {
                return this.ShortcutAddedToStartMenuField;
            }
            set {
                this.ShortcutAddedToStartMenuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string StartMenuFolder {
            get {
                return this.StartMenuFolderField;
            }
            set {
                this.StartMenuFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Guid UUID {
            get {
                return this.UUIDField;
            }
            set {
                this.UUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int Uid {
            get {
                return this.UidField;
            }
            set {
                this.UidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool UserFilterEnabled {
            get {
                return this.UserFilterEnabledField;
            }
            set {
                this.UserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Visible {
            get {
                return this.VisibleField;
            }
            set {
                this.VisibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool WaitForPrinterCreation {
            get {
                return this.WaitForPrinterCreationField;
            }
            set {
                this.WaitForPrinterCreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WorkingDirectory {
            get {
                return this.WorkingDirectoryField;
            }
            set {
                this.WorkingDirectoryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessPolicyRule", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class AccessPolicyRule : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool AllowRestartField;

        private AllowedConnection AllowedConnectionsField;

        private string[] AllowedProtocolsField;

        private AllowedUser AllowedUsersField;

        private string DescriptionField;

        private string DesktopGroupNameField;

        private int DesktopGroupUidField;

        private bool EnabledField;

        private bool ExcludedClientIPFilterEnabledField;

        private IPAddressRange[] ExcludedClientIPsField;

        private bool ExcludedClientNameFilterEnabledField;

        private string[] ExcludedClientNamesField;

        private bool ExcludedSmartAccessFilterEnabledField;

        private string[] ExcludedSmartAccessTagsField;

        private bool ExcludedUserFilterEnabledField;

        private User[] ExcludedUsersField;

        private bool HdxSslEnabledField;

        private bool IncludedClientIPFilterEnabledField;

        private IPAddressRange[] IncludedClientIPsField;

        private bool IncludedClientNameFilterEnabledField;

        private string[] IncludedClientNamesField;

        private bool IncludedSmartAccessFilterEnabledField;

        private string[] IncludedSmartAccessTagsField;

        private bool IncludedUserFilterEnabledField;

        private User[] IncludedUsersField;

        private System.Collections.Generic.Dictionary<string, string> MetadataMapField;

        private string NameField;

        private int UidField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool AllowRestart {
            get {
                return this.AllowRestartField;
            }
            set {
                this.AllowRestartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AllowedConnection AllowedConnections {
            get {
                return this.AllowedConnectionsField;
            }
            set {
                this.AllowedConnectionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] AllowedProtocols {
            get {
                return this.AllowedProtocolsField;
            }
            set {
                this.AllowedProtocolsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public AllowedUser AllowedUsers {
            get {
                return this.AllowedUsersField;
            }
            set {
                this.AllowedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DesktopGroupName {
            get {
                return this.DesktopGroupNameField;
            }
            set {
                this.DesktopGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public int DesktopGroupUid {
            get {
                return this.DesktopGroupUidField;
            }
            set {
                this.DesktopGroupUidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedClientIPFilterEnabled {
            get {
                return this.ExcludedClientIPFilterEnabledField;
            }
            set {
                this.ExcludedClientIPFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public IPAddressRange[] ExcludedClientIPs {
            get {
                return this.ExcludedClientIPsField;
            }
            set {
                this.ExcludedClientIPsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedClientNameFilterEnabled {
            get {
                return this.ExcludedClientNameFilterEnabledField;
            }
            set {
                this.ExcludedClientNameFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ExcludedClientNames {
            get {
                return this.ExcludedClientNamesField;
            }
            set {
                this.ExcludedClientNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedSmartAccessFilterEnabled {
            get {
                return this.ExcludedSmartAccessFilterEnabledField;
            }
            set {
                this.ExcludedSmartAccessFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] ExcludedSmartAccessTags {
            get {
                return this.ExcludedSmartAccessTagsField;
            }
            set {
                this.ExcludedSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool ExcludedUserFilterEnabled {
            get {
                return this.ExcludedUserFilterEnabledField;
            }
            set {
                this.ExcludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public User[] ExcludedUsers {
            get {
                return this.ExcludedUsersField;
            }
            set {
                this.ExcludedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool HdxSslEnabled {
            get {
                return this.HdxSslEnabledField;
            }
            set {
                this.HdxSslEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedClientIPFilterEnabled {
            get {
                return this.IncludedClientIPFilterEnabledField;
            }
            set {
                this.IncludedClientIPFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public IPAddressRange[] IncludedClientIPs {
            get {
                return this.IncludedClientIPsField;
            }
            set {
                this.IncludedClientIPsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedClientNameFilterEnabled {
            get {
                return this.IncludedClientNameFilterEnabledField;
            }
            set {
                this.IncludedClientNameFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] IncludedClientNames {
            get {
                return this.IncludedClientNamesField;
            }
            set {
                this.IncludedClientNamesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedSmartAccessFilterEnabled {
            get {
                return this.IncludedSmartAccessFilterEnabledField;
            }
            set {
                this.IncludedSmartAccessFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string[] IncludedSmartAccessTags {
            get {
                return this.IncludedSmartAccessTagsField;
            }
            set {
                this.IncludedSmartAccessTagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool IncludedUserFilterEnabled {
            get {
                return this.IncludedUserFilterEnabledField;
            }
            set {
                this.IncludedUserFilterEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public User[] IncludedUsers {
            get {
                return this.IncludedUsersField;
            }
            set {
                this.IncludedUsersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Collections.Generic.Dictionary<string, string> MetadataMap {
            get {
                return this.MetadataMapField;
            }
            set {
                this.MetadataMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IPAddressRange", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    public class IPAddressRange : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string IPField;

        private int SubnetMaskField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SubnetMask {
            get {
                return this.SubnetMaskField;
            }
            set {
                this.SubnetMaskField = value;
            }
        }
    }
}
