namespace Obrotro.XenApp.Commands
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The folder and the privileges the administrator holds on it (and on its subfolders).
    /// </summary>
    public partial class AdministratorFolder
    {
        /// <summary>
        /// Gets or sets the folder path, for example "Applications/Office".
        /// </summary>
        [DataMember]
        public string FolderPath { get; set; }

        /// <summary>
        /// Gets or sets the privileges held on the folder.
        /// </summary>
        [DataMember]
        public FolderPrivilege[] FolderPrivileges { get; set; }
    }
}
