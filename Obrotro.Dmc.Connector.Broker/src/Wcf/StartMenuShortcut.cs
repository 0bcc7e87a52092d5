namespace Obrotro.Dmc.Connector.Broker.Wcf
{
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Describes a start menu shortcut.
    /// </summary>
    [DataContractAttribute(Name="StartMenuShortcut", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Broker.Admin.SDK")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class StartMenuShortcut : IExtensibleDataObject
    {
        /// <summary>
        /// Extension data holder.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Command line arguments.
        /// </summary>
        private string CommandLineArgumentsField;
        
        /// <summary>
        /// Commandline executable.
        /// </summary>
        private string CommandLineExecutableField;
        
        /// <summary>
        /// Description.
        /// </summary>
        private string DescriptionField;
        
        /// <summary>
        /// Display name.
        /// </summary>
        private string DisplayNameField;
        
        /// <summary>
        /// Shortcut path.
        /// </summary>
        private string ShortcutPathField;
        
        /// <summary>
        /// Working directory.
        /// </summary>
        private string WorkingDirectoryField;
        
        /// <summary>
        /// Gets or sets extension data.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }

            set
            {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets command line arguments
        /// </summary>
        [DataMemberAttribute()]
        public string CommandLineArguments
        {
            get
            {
                return this.CommandLineArgumentsField;
            }

            set
            {
                this.CommandLineArgumentsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets command line executable.
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// Gets or sets description.
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// Gets or sets display name.
        /// </summary>
        [DataMemberAttribute()]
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
        
        /// <summary>
        /// Gets or sets shortcut path.
        /// </summary>
        [DataMemberAttribute()]
        public string ShortcutPath
        {
            get
            {
                return this.ShortcutPathField;
            }

            set
            {
                this.ShortcutPathField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets working directory.
        /// </summary>
        [DataMemberAttribute()]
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
