namespace Obrotro.XenApp.Commands
{
    using System;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "XAApplication", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.XenApp.Commands")]
    [KnownType(typeof(XAApplicationReport))]
    public partial class XAApplication : XAObject
    {
        private string[] AccessSessionConditionsField;
        
        private System.Nullable<bool> AccessSessionConditionsEnabledField;
        
        private System.Nullable<bool> AddToClientDesktopField;
        
        private System.Nullable<bool> AddToClientStartMenuField;
        
        private AlternateProfile[] AlternateProfilesField;
        
        private System.Nullable<bool> AnonymousConnectionsAllowedField;
        
        private string ApplicationIdField;
        
        private System.Nullable<ApplicationType> ApplicationTypeField;
        
        private System.Nullable<bool> AudioRequiredField;
        
        private System.Nullable<AudioType> AudioTypeField;
        
        private string BrowserNameField;
        
        private System.Nullable<StreamedAppCachingOption> CachingOptionField;
        
        private string ClientFolderField;
        
        private System.Nullable<ColorDepth> ColorDepthField;
        
        private string CommandLineExecutableField;
        
        private System.Nullable<bool> ConnectionsThroughAccessGatewayAllowedField;
        
        private string ContentAddressField;
        
        private System.Nullable<CpuPriorityLevel> CpuPriorityLevelField;
        
        private string DescriptionField;
        
        private string DisplayNameField;
        
        private System.Nullable<bool> EnabledField;
        
        private System.Nullable<EncryptionLevel> EncryptionLevelField;
        
        private System.Nullable<bool> EncryptionRequiredField;
        
        private string FolderPathField;
        
        private System.Nullable<bool> HideWhenDisabledField;
        
        private System.Nullable<int> InstanceLimitField;
        
        private System.Nullable<bool> LoadBalancingApplicationCheckEnabledField;
        
        private System.Nullable<bool> MaximizedOnStartupField;
        
        private System.Nullable<bool> MultipleInstancesPerUserAllowedField;
        
        private System.Nullable<bool> OfflineAccessAllowedField;
        
        private System.Nullable<bool> OtherConnectionsAllowedField;
        
        private System.Nullable<bool> PreLaunchField;
        
        private string ProfileLocationField;
        
        private string ProfileProgramArgumentsField;
        
        private string ProfileProgramNameField;
        
        private System.Nullable<bool> RunAsLeastPrivilegedUserField;
        
        private System.Nullable<int> SequenceNumberField;
        
        private System.Nullable<bool> SslConnectionEnabledField;
        
        private string StartMenuFolderField;
        
        private System.Nullable<bool> TitleBarHiddenField;
        
        private System.Nullable<bool> WaitOnPrinterCreationField;
        
        private string WindowTypeField;
        
        private string WorkingDirectoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AccessSessionConditions
        {
            get
            {
                return this.AccessSessionConditionsField;
            }
            set
            {
                this.AccessSessionConditionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AccessSessionConditionsEnabled
        {
            get
            {
                return this.AccessSessionConditionsEnabledField;
            }
            set
            {
                this.AccessSessionConditionsEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddToClientDesktop
        {
            get
            {
                return this.AddToClientDesktopField;
            }
            set
            {
                this.AddToClientDesktopField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AddToClientStartMenu
        {
            get
            {
                return this.AddToClientStartMenuField;
            }
            set
            {
                this.AddToClientStartMenuField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlternateProfile[] AlternateProfiles
        {
            get
            {
                return this.AlternateProfilesField;
            }
            set
            {
                this.AlternateProfilesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AnonymousConnectionsAllowed
        {
            get
            {
                return this.AnonymousConnectionsAllowedField;
            }
            set
            {
                this.AnonymousConnectionsAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationId
        {
            get
            {
                return this.ApplicationIdField;
            }
            set
            {
                this.ApplicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ApplicationType> ApplicationType
        {
            get
            {
                return this.ApplicationTypeField;
            }
            set
            {
                this.ApplicationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AudioRequired
        {
            get
            {
                return this.AudioRequiredField;
            }
            set
            {
                this.AudioRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<AudioType> AudioType
        {
            get
            {
                return this.AudioTypeField;
            }
            set
            {
                this.AudioTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrowserName
        {
            get
            {
                return this.BrowserNameField;
            }
            set
            {
                this.BrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<StreamedAppCachingOption> CachingOption
        {
            get
            {
                return this.CachingOptionField;
            }
            set
            {
                this.CachingOptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientFolder
        {
            get
            {
                return this.ClientFolderField;
            }
            set
            {
                this.ClientFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<ColorDepth> ColorDepth
        {
            get
            {
                return this.ColorDepthField;
            }
            set
            {
                this.ColorDepthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommandLineExecutable
        {
            get
            {
                return this.CommandLineExecutableField;
            }
            set
            {
                this.CommandLineExecutableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ConnectionsThroughAccessGatewayAllowed
        {
            get
            {
                return this.ConnectionsThroughAccessGatewayAllowedField;
            }
            set
            {
                this.ConnectionsThroughAccessGatewayAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentAddress
        {
            get
            {
                return this.ContentAddressField;
            }
            set
            {
                this.ContentAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<CpuPriorityLevel> CpuPriorityLevel
        {
            get
            {
                return this.CpuPriorityLevelField;
            }
            set
            {
                this.CpuPriorityLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                this.EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EncryptionLevel> EncryptionLevel
        {
            get
            {
                return this.EncryptionLevelField;
            }
            set
            {
                this.EncryptionLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EncryptionRequired
        {
            get
            {
                return this.EncryptionRequiredField;
            }
            set
            {
                this.EncryptionRequiredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderPath
        {
            get
            {
                return this.FolderPathField;
            }
            set
            {
                this.FolderPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HideWhenDisabled
        {
            get
            {
                return this.HideWhenDisabledField;
            }
            set
            {
                this.HideWhenDisabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InstanceLimit
        {
            get
            {
                return this.InstanceLimitField;
            }
            set
            {
                this.InstanceLimitField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LoadBalancingApplicationCheckEnabled
        {
            get
            {
                return this.LoadBalancingApplicationCheckEnabledField;
            }
            set
            {
                this.LoadBalancingApplicationCheckEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MaximizedOnStartup
        {
            get
            {
                return this.MaximizedOnStartupField;
            }
            set
            {
                this.MaximizedOnStartupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MultipleInstancesPerUserAllowed
        {
            get
            {
                return this.MultipleInstancesPerUserAllowedField;
            }
            set
            {
                this.MultipleInstancesPerUserAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OfflineAccessAllowed
        {
            get
            {
                return this.OfflineAccessAllowedField;
            }
            set
            {
                this.OfflineAccessAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OtherConnectionsAllowed
        {
            get
            {
                return this.OtherConnectionsAllowedField;
            }
            set
            {
                this.OtherConnectionsAllowedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PreLaunch
        {
            get
            {
                return this.PreLaunchField;
            }
            set
            {
                this.PreLaunchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileLocation
        {
            get
            {
                return this.ProfileLocationField;
            }
            set
            {
                this.ProfileLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileProgramArguments
        {
            get
            {
                return this.ProfileProgramArgumentsField;
            }
            set
            {
                this.ProfileProgramArgumentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProfileProgramName
        {
            get
            {
                return this.ProfileProgramNameField;
            }
            set
            {
                this.ProfileProgramNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RunAsLeastPrivilegedUser
        {
            get
            {
                return this.RunAsLeastPrivilegedUserField;
            }
            set
            {
                this.RunAsLeastPrivilegedUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SequenceNumber
        {
            get
            {
                return this.SequenceNumberField;
            }
            set
            {
                this.SequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SslConnectionEnabled
        {
            get
            {
                return this.SslConnectionEnabledField;
            }
            set
            {
                this.SslConnectionEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartMenuFolder
        {
            get
            {
                return this.StartMenuFolderField;
            }
            set
            {
                this.StartMenuFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TitleBarHidden
        {
            get
            {
                return this.TitleBarHiddenField;
            }
            set
            {
                this.TitleBarHiddenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WaitOnPrinterCreation
        {
            get
            {
                return this.WaitOnPrinterCreationField;
            }
            set
            {
                this.WaitOnPrinterCreationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindowType
        {
            get
            {
                return this.WindowTypeField;
            }
            set
            {
                this.WindowTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkingDirectory
        {
            get
            {
                return this.WorkingDirectoryField;
            }
            set
            {
                this.WorkingDirectoryField = value;
            }
        }
    }
}
