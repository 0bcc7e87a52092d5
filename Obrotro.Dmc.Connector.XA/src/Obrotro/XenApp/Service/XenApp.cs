#pragma warning disable 1591

namespace Obrotro.XenApp.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdministratorPrivilegeParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class AdministratorPrivilegeParams : TaskParams {

        private Obrotro.XenApp.Commands.FarmPrivilege[] FarmPrivilegesField;

        private string[] FolderPathField;

        private Obrotro.XenApp.Commands.FolderPrivilege[] FolderPrivilegesField;

        private string[] NamesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.FarmPrivilege[] FarmPrivileges {
            get {
                return this.FarmPrivilegesField;
            }
            set {
                this.FarmPrivilegesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.FolderPrivilege[] FolderPrivileges {
            get {
                return this.FolderPrivilegesField;
            }
            set {
                this.FolderPrivilegesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAppParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetAppParams : TaskParams {

        private Obrotro.XenApp.Commands.XAAccount[] AccountField;

        private string[] FileTypeNameField;

        private string[] FolderPathField;

        private string[] IdField;

        private Obrotro.XenApp.Commands.XAApplication[] InputAppField;

        private string[] LoadEvaluatorNameField;

        private bool LocalhostOnlyField;

        private string[] NameField;

        private string[] ServerField;

        private int[] SessionField;

        private string[] WorkerGroupField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccount[] Account {
            get {
                return this.AccountField;
            }
            set {
                this.AccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FileTypeName {
            get {
                return this.FileTypeNameField;
            }
            set {
                this.FileTypeNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplication[] InputApp {
            get {
                return this.InputAppField;
            }
            set {
                this.InputAppField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] LoadEvaluatorName {
            get {
                return this.LoadEvaluatorNameField;
            }
            set {
                this.LoadEvaluatorNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalhostOnly {
            get {
                return this.LocalhostOnlyField;
            }
            set {
                this.LocalhostOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Server {
            get {
                return this.ServerField;
            }
            set {
                this.ServerField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] Session {
            get {
                return this.SessionField;
            }
            set {
                this.SessionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerGroup {
            get {
                return this.WorkerGroupField;
            }
            set {
                this.WorkerGroupField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="AppTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppTaskParams : TaskParams {
        private Obrotro.XenApp.Commands.XAAccount[] AccountsField;

        private Obrotro.XenApp.Commands.XAApplication AppTemplateField;

        private string[] AppsField;

        private Obrotro.XenApp.Commands.XAFileType[] FileTypesField;

        private bool ForceField;

        private Obrotro.XenApp.Commands.XAApplicationIcon IconStreamField;

        private string NewNamePrefixField;

        private string[] ServerNamesField;

        private string[] WorkerGroupNamesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplication AppTemplate {
            get {
                return this.AppTemplateField;
            }
            set {
                this.AppTemplateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Apps {
            get {
                return this.AppsField;
            }
            set {
                this.AppsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFileType[] FileTypes {
            get {
                return this.FileTypesField;
            }
            set {
                this.FileTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAApplicationIcon IconStream {
            get {
                return this.IconStreamField;
            }
            set {
                this.IconStreamField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewNamePrefix {
            get {
                return this.NewNamePrefixField;
            }
            set {
                this.NewNamePrefixField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerNames {
            get {
                return this.ServerNamesField;
            }
            set {
                this.ServerNamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] WorkerGroupNames {
            get {
                return this.WorkerGroupNamesField;
            }
            set {
                this.WorkerGroupNamesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetIcaFileParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetIcaFileParams : TaskParams {
        private string AppField;

        private System.Nullable<Obrotro.XenApp.Commands.ColorDepth> ColorDepthField;

        private System.Nullable<Obrotro.XenApp.Commands.EncryptionLevel> EncryptionLevelField;

        private string HttpServerNameField;

        private System.Nullable<ushort> HttpServerPortNumberField;

        private System.Nullable<Obrotro.XenApp.Commands.AudioType> SoundTypeField;

        private System.Nullable<bool> UseCompressionField;

        private System.Nullable<bool> UseSeamlessField;

        private System.Nullable<bool> UseSslField;

        private string WindowTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string App {
            get {
                return this.AppField;
            }
            set {
                this.AppField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.ColorDepth> ColorDepth {
            get {
                return this.ColorDepthField;
            }
            set {
                this.ColorDepthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.EncryptionLevel> EncryptionLevel {
            get {
                return this.EncryptionLevelField;
            }
            set {
                this.EncryptionLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HttpServerName {
            get {
                return this.HttpServerNameField;
            }
            set {
                this.HttpServerNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ushort> HttpServerPortNumber {
            get {
                return this.HttpServerPortNumberField;
            }
            set {
                this.HttpServerPortNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<Obrotro.XenApp.Commands.AudioType> SoundType {
            get {
                return this.SoundTypeField;
            }
            set {
                this.SoundTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UseCompression {
            get {
                return this.UseCompressionField;
            }
            set {
                this.UseCompressionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UseSeamless {
            get {
                return this.UseSeamlessField;
            }
            set {
                this.UseSeamlessField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> UseSsl {
            get {
                return this.UseSslField;
            }
            set {
                this.UseSslField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowType {
            get {
                return this.WindowTypeField;
            }
            set {
                this.WindowTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetConfigurationLogParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetConfigurationLogParams : TaskParams {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationLogTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.SetConfigurationLogParams))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ConfigurationLogTaskParams : TaskParams {

        private ObrotroCredential CredentialField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObrotroCredential Credential {
            get {
                return this.CredentialField;
            }
            set {
                this.CredentialField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetConfigurationLogParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class SetConfigurationLogParams : ConfigurationLogTaskParams {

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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFarmParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetFarmParams : TaskParams {

        private bool LocalhostOnlyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalhostOnly {
            get {
                return this.LocalhostOnlyField;
            }
            set {
                this.LocalhostOnlyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFileTypeParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetFileTypeParams : TaskParams {

        private bool AssociatedOnlyField;

        private string[] BrowserNameField;

        private string ProfileLocationField;

        private string ProfileProgramNameField;

        private string ProgramLocationField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AssociatedOnly {
            get {
                return this.AssociatedOnlyField;
            }
            set {
                this.AssociatedOnlyField = value;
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
        public string ProfileLocation {
            get {
                return this.ProfileLocationField;
            }
            set {
                this.ProfileLocationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileProgramName {
            get {
                return this.ProfileProgramNameField;
            }
            set {
                this.ProfileProgramNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProgramLocation {
            get {
                return this.ProgramLocationField;
            }
            set {
                this.ProgramLocationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateFileTypeParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class UpdateFileTypeParams : TaskParams {

        private Obrotro.XenApp.Commands.XAFileType FileTypeField;

        private bool LocalhostOnlyField;

        private string ProfileLocationField;

        private string ProfileProgramNameField;

        private string[] ServerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFileType FileType {
            get {
                return this.FileTypeField;
            }
            set {
                this.FileTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocalhostOnly {
            get {
                return this.LocalhostOnlyField;
            }
            set {
                this.LocalhostOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileLocation {
            get {
                return this.ProfileLocationField;
            }
            set {
                this.ProfileLocationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileProgramName {
            get {
                return this.ProfileProgramNameField;
            }
            set {
                this.ProfileProgramNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetFolderParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetFolderParams : TaskParams {

        private string[] FolderPathField;

        private Obrotro.XenApp.Commands.XAFolder[] InputFolderField;

        private bool RecurseField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAFolder[] InputFolder {
            get {
                return this.InputFolderField;
            }
            set {
                this.InputFolderField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Recurse {
            get {
                return this.RecurseField;
            }
            set {
                this.RecurseField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="FolderItemParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.MoveFolderParams))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Obrotro.XenApp.Service.CopyFolderParams))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class FolderItemParams : TaskParams {

        private string[] ItemsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveFolderParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class MoveFolderParams : FolderItemParams {

        private bool ForceField;

        private string FromFolderPathField;

        private string ToFolderPathField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FromFolderPath {
            get {
                return this.FromFolderPathField;
            }
            set {
                this.FromFolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToFolderPath {
            get {
                return this.ToFolderPathField;
            }
            set {
                this.ToFolderPathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CopyFolderParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class CopyFolderParams : FolderItemParams {

        private bool ForceField;

        private string ToFolderPathField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ToFolderPath {
            get {
                return this.ToFolderPathField;
            }
            set {
                this.ToFolderPathField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewFolderParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class NewFolderParams : TaskParams {

        private bool CopyPrivilegesFromParentField;

        private string[] FolderPathField;

        private bool ForceField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CopyPrivilegesFromParent {
            get {
                return this.CopyPrivilegesFromParentField;
            }
            set {
                this.CopyPrivilegesFromParentField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Force {
            get {
                return this.ForceField;
            }
            set {
                this.ForceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RenameFolderParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class RenameFolderParams : TaskParams {

        private string FolderPathField;

        private string NewNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                this.FolderPathField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewName {
            get {
                return this.NewNameField;
            }
            set {
                this.NewNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetLoadEvaluatorParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetLoadEvaluatorParams : TaskParams {

        private string BrowserNameField;

        private string[] IdField;

        private Obrotro.XenApp.Commands.XALoadEvaluator[] InputObjectField;

        private string[] NameField;

        private string[] ServerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowserName {
            get {
                return this.BrowserNameField;
            }
            set {
                this.BrowserNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XALoadEvaluator[] InputObject {
            get {
                return this.InputObjectField;
            }
            set {
                this.InputObjectField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="LoadEvaluatorTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LoadEvaluatorTaskParams : TaskParams {

        private string[] NamesField;

        private LoadEvaluatorRuleType[] RemovedRulesField;

        private Obrotro.XenApp.Commands.XALoadEvaluator TemplateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LoadEvaluatorRuleType[] RemovedRules {
            get {
                return this.RemovedRulesField;
            }
            set {
                this.RemovedRulesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XALoadEvaluator Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttachLoadEvaluatorParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class AttachLoadEvaluatorParams : TaskParams {

        private string NameField;

        private string[] TargetNamesField;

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
        public string[] TargetNames {
            get {
                return this.TargetNamesField;
            }
            set {
                this.TargetNamesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPolicyParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class GetPolicyParams : TaskParams {

        private string[] IdField;

        private Obrotro.XenApp.Commands.XAPolicy[] InputObjectField;

        private string[] NameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicy[] InputObject {
            get {
                return this.InputObjectField;
            }
            set {
                this.InputObjectField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="PolicyTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PolicyTaskParams : TaskParams {

        private string[] NamesField;

        private Obrotro.XenApp.Commands.XAPolicy TemplateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicy Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="PolicyFilterTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PolicyFilterTaskParams : TaskParams {

        private string[] NamesField;

        private Obrotro.XenApp.Commands.XAPolicyFilter TemplateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicyFilter Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="PolicyConfigurationTaskParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PolicyConfigurationTaskParams : TaskParams {

        private string[] NamesField;

        private Obrotro.XenApp.Commands.XAPolicyConfiguration TemplateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Names {
            get {
                return this.NamesField;
            }
            set {
                this.NamesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAPolicyConfiguration Template {
            get {
                return this.TemplateField;
            }
            set {
                this.TemplateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchPolicyParams", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Service")]
    public class SearchPolicyParams : TaskParams {

        private string[] AccessSessionConditionsField;

        private Obrotro.XenApp.Commands.XAAccount[] AccountsField;

        private System.Nullable<bool> AllowConnectionsThroughAccessGatewayField;

        private System.Nullable<bool> AllowOtherConnectionsField;

        private string ClientIPField;

        private string ClientNameField;

        private string ServerNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AccessSessionConditions {
            get {
                return this.AccessSessionConditionsField;
            }
            set {
                this.AccessSessionConditionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Obrotro.XenApp.Commands.XAAccount[] Accounts {
            get {
                return this.AccountsField;
            }
            set {
                this.AccountsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AllowConnectionsThroughAccessGateway {
            get {
                return this.AllowConnectionsThroughAccessGatewayField;
            }
            set {
                this.AllowConnectionsThroughAccessGatewayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AllowOtherConnections {
            get {
                return this.AllowOtherConnectionsField;
            }
            set {
                this.AllowOtherConnectionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientIP {
            get {
                return this.ClientIPField;
            }
            set {
                this.ClientIPField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientName {
            get {
                return this.ClientNameField;
            }
            set {
                this.ClientNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServerName {
            get {
                return this.ServerNameField;
            }
            set {
                this.ServerNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
