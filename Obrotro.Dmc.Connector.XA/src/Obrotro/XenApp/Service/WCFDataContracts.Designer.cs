namespace Obrotro.XenApp.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAccountParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAccountParams : Obrotro.XenApp.Service.TaskParams {
        
        private string[] AccountAuthorityField;
        
        private System.Nullable<Obrotro.XenApp.Commands.AccountTypes> AccountTypeField;
        
        private string[] BrowserNameField;
        
        private ObrotroCredential CredentialField;
        
        private string[] DisplayNameField;
        
        private System.Nullable<int> MaximumResultsField;
        
        private bool OfflineOnlyField;
        
        private string SearchPathField;
        
        private string StartAtField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AccountAuthority {
            get {
                return this.AccountAuthorityField;
            }
            set {
                this.AccountAuthorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.AccountTypes> AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObrotroCredential Credential {
            get {
                return this.CredentialField;
            }
            set {
                this.CredentialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MaximumResults {
            get {
                return this.MaximumResultsField;
            }
            set {
                this.MaximumResultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OfflineOnly {
            get {
                return this.OfflineOnlyField;
            }
            set {
                this.OfflineOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchPath {
            get {
                return this.SearchPathField;
            }
            set {
                this.SearchPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartAt {
            get {
                return this.StartAtField;
            }
            set {
                this.StartAtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ObrotroCredential", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class ObrotroCredential : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Security.SecureString PasswordField;
        
        private string UserNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Security.SecureString Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAccountResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetMemoryOptimizationResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetZoneHostResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAccountAuthorityResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAdministratorResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAppResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAppIconResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAppReportResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetIcaFileResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetConfigurationLogResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetFarmResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetFileTypeResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetFolderResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetLoadEvaluatorResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetPolicyResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetPolicyFilterResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetPolicyConfigurationResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.SearchPolicyResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetPrinterDriverResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetAutoReplicatedPrinterDriverResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetServerResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetServerLoadResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetServerHotfixResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetSessionResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetClientModuleResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetSessionProcessResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetSessionProfileResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetSessionPrinterResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetStreamingSessionResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetWorkerGroupResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetWorkerGroupServerResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.GetZoneResults))]
    public partial class TaskResults : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ErrorItem[] ErrorItemsField;
        
        private string[] PassthruItemsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorItem[] ErrorItems {
            get {
                return this.ErrorItemsField;
            }
            set {
                this.ErrorItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] PassthruItems {
            get {
                return this.PassthruItemsField;
            }
            set {
                this.PassthruItemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAccountAuthorityResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAccountAuthorityResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAAccountAuthority[] AccountAuthoritiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccountAuthority[] AccountAuthorities {
            get {
                return this.AccountAuthoritiesField;
            }
            set {
                this.AccountAuthoritiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAdministratorResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAdministratorResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAAdministrator[] AdministratorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAdministrator[] Administrators {
            get {
                return this.AdministratorsField;
            }
            set {
                this.AdministratorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAppResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAppResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAApplication[] AppsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplication[] Apps {
            get {
                return this.AppsField;
            }
            set {
                this.AppsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAppIconResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAppIconResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAApplicationIcon[] IconsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplicationIcon[] Icons {
            get {
                return this.IconsField;
            }
            set {
                this.IconsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAppReportResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAppReportResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAApplicationReport[] AppsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplicationReport[] Apps {
            get {
                return this.AppsField;
            }
            set {
                this.AppsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetIcaFileResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetIcaFileResults : Obrotro.XenApp.Service.TaskResults {
        
        private string[] IcaFileField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IcaFile {
            get {
                return this.IcaFileField;
            }
            set {
                this.IcaFileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetConfigurationLogResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetConfigurationLogResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAConfigurationLog SettingField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAConfigurationLog Setting {
            get {
                return this.SettingField;
            }
            set {
                this.SettingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFarmResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetFarmResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAFarm FarmField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFarm Farm {
            get {
                return this.FarmField;
            }
            set {
                this.FarmField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFileTypeResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetFileTypeResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAFileType[] FileTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFileType[] FileTypes {
            get {
                return this.FileTypesField;
            }
            set {
                this.FileTypesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFolderResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetFolderResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAFolder[] FoldersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFolder[] Folders {
            get {
                return this.FoldersField;
            }
            set {
                this.FoldersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLoadEvaluatorResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetLoadEvaluatorResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XALoadEvaluator[] LoadEvaluatorsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XALoadEvaluator[] LoadEvaluators {
            get {
                return this.LoadEvaluatorsField;
            }
            set {
                this.LoadEvaluatorsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPolicyResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetPolicyResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAPolicy[] PoliciesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicy[] Policies {
            get {
                return this.PoliciesField;
            }
            set {
                this.PoliciesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPolicyFilterResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetPolicyFilterResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAPolicyFilter[] FiltersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicyFilter[] Filters {
            get {
                return this.FiltersField;
            }
            set {
                this.FiltersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPolicyConfigurationResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetPolicyConfigurationResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAPolicyConfiguration[] PoliciesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicyConfiguration[] Policies {
            get {
                return this.PoliciesField;
            }
            set {
                this.PoliciesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchPolicyResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class SearchPolicyResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAPolicySearchItem[] PoliciesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicySearchItem[] Policies {
            get {
                return this.PoliciesField;
            }
            set {
                this.PoliciesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPrinterDriverResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetPrinterDriverResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAPrinterDriver[] DriversField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPrinterDriver[] Drivers {
            get {
                return this.DriversField;
            }
            set {
                this.DriversField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAutoReplicatedPrinterDriverResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAutoReplicatedPrinterDriverResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] DriversField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAutoReplicatedPrinterDriver[] Drivers {
            get {
                return this.DriversField;
            }
            set {
                this.DriversField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServerResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetServerResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAServer[] ServersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAServer[] Servers {
            get {
                return this.ServersField;
            }
            set {
                this.ServersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServerLoadResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetServerLoadResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAServerLoad[] ServerLoadsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAServerLoad[] ServerLoads {
            get {
                return this.ServerLoadsField;
            }
            set {
                this.ServerLoadsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMemoryOptimizationResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetMemoryOptimizationResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAMemoryOptimizationInfo[] MemoryOptimizationsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAMemoryOptimizationInfo[] MemoryOptimizations {
            get {
                return this.MemoryOptimizationsField;
            }
            set {
                this.MemoryOptimizationsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetServerHotfixResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetServerHotfixResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAServerHotfix[] HotfixesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAServerHotfix[] Hotfixes {
            get {
                return this.HotfixesField;
            }
            set {
                this.HotfixesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetSessionResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XASession[] SessionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASession[] Sessions {
            get {
                return this.SessionsField;
            }
            set {
                this.SessionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetClientModuleResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetClientModuleResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAClientModule[] ModulesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAClientModule[] Modules {
            get {
                return this.ModulesField;
            }
            set {
                this.ModulesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionProcessResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetSessionProcessResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XASessionProcess[] ProcessesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASessionProcess[] Processes {
            get {
                return this.ProcessesField;
            }
            set {
                this.ProcessesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionProfileResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetSessionProfileResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XASessionProfile[] ProfileField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASessionProfile[] Profile {
            get {
                return this.ProfileField;
            }
            set {
                this.ProfileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetSessionPrinterResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetSessionPrinterResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XASessionPrinter[] PrintersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XASessionPrinter[] Printers {
            get {
                return this.PrintersField;
            }
            set {
                this.PrintersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetStreamingSessionResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetStreamingSessionResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAStreamingSession[] SessionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAStreamingSession[] Sessions {
            get {
                return this.SessionsField;
            }
            set {
                this.SessionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkerGroupResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetWorkerGroupResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAWorkerGroup[] WorkerGroupsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAWorkerGroup[] WorkerGroups {
            get {
                return this.WorkerGroupsField;
            }
            set {
                this.WorkerGroupsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkerGroupServerResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetWorkerGroupServerResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAWorkerGroupServer[] WorkerGroupServersField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAWorkerGroupServer[] WorkerGroupServers {
            get {
                return this.WorkerGroupServersField;
            }
            set {
                this.WorkerGroupServersField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetZoneResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetZoneResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAZone[] ZonesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAZone[] Zones {
            get {
                return this.ZonesField;
            }
            set {
                this.ZonesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetZoneHostResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetZoneHostResults : Obrotro.XenApp.Service.TaskResults {
        
        private string[] HostsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Hosts {
            get {
                return this.HostsField;
            }
            set {
                this.HostsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAccountResults", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public partial class GetAccountResults : Obrotro.XenApp.Service.TaskResults {
        
        private Obrotro.XenApp.Commands.XAAccount[] AccountsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }
    }
}
