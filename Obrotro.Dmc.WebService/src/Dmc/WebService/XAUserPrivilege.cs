namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Obrotro.XenApp.Commands;

    /// <summary>
    /// The console rights of the signed-in user in one farm, read from the farm's administrator
    /// record: full administrators may do every session action, view-only administrators none,
    /// and custom administrators the actions whose folder privilege they hold on every folder
    /// of the applications running in the session.
    /// </summary>
    public class XAUserPrivilege
    {
        /// <summary>
        /// The folder privilege each console action needs.
        /// </summary>
        private static readonly Dictionary<AuthorizableIMAAction, FolderPrivilege> RequiredFolderPrivilege = new Dictionary<AuthorizableIMAAction, FolderPrivilege>
        {
            { AuthorizableIMAAction.LogOff, FolderPrivilege.LogOffSessions },
            { AuthorizableIMAAction.Disconnect, FolderPrivilege.DisconnectSessions },
            { AuthorizableIMAAction.SendingMessage, FolderPrivilege.SendMessages },
            { AuthorizableIMAAction.Shadowing, FolderPrivilege.ConnectSessions },
            { AuthorizableIMAAction.EndingApplication, FolderPrivilege.TerminateProcessApplication },
            { AuthorizableIMAAction.EndingProcess, FolderPrivilege.TerminateProcess }
        };

        private readonly HashSet<FarmPrivilege> farmPrivileges;
        private readonly AdministratorFolder[] folders;
        private readonly bool enabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="XAUserPrivilege"/> class.
        /// </summary>
        /// <param name="administrator">The administrator record of the user; null when the farm knows no such administrator.</param>
        public XAUserPrivilege(XAAdministrator administrator)
        {
            this.TypeOfAdministrator = AdministratorType.Unknown;
            this.farmPrivileges = new HashSet<FarmPrivilege>();
            this.folders = new AdministratorFolder[0];
            if (administrator != null)
            {
                this.enabled = !administrator.Enabled.HasValue || administrator.Enabled.Value;
                this.TypeOfAdministrator = administrator.AdministratorType ?? AdministratorType.Unknown;
                if (administrator.FarmPrivileges != null)
                {
                    this.farmPrivileges.UnionWith(administrator.FarmPrivileges);
                }

                if (administrator.FolderPrivileges != null)
                {
                    this.folders = administrator.FolderPrivileges.Where(folder => folder != null).ToArray();
                }
            }
        }

        /// <summary>
        /// Gets the administrator type.
        /// </summary>
        public AdministratorType TypeOfAdministrator { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the user may use the console on this farm: an enabled
        /// full or view-only administrator, or a custom administrator allowed to log on to the
        /// web console.
        /// </summary>
        public bool HasDDPrivileges
        {
            get
            {
                if (!this.enabled)
                {
                    return false;
                }

                switch (this.TypeOfAdministrator)
                {
                    case AdministratorType.Full:
                    case AdministratorType.ViewOnly:
                        return true;
                    case AdministratorType.Custom:
                        return this.farmPrivileges.Contains(FarmPrivilege.LogOnWIConsole);
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Gets the actions the user may take on a session running applications of the given folders.
        /// </summary>
        /// <param name="appFolderPaths">Folders of the applications running in the session.</param>
        /// <returns>The authorized actions.</returns>
        public HashSet<AuthorizableIMAAction> GetPrivileges(string[] appFolderPaths)
        {
            HashSet<AuthorizableIMAAction> privileges = new HashSet<AuthorizableIMAAction>();
            if (!this.HasDDPrivileges || this.TypeOfAdministrator == AdministratorType.ViewOnly)
            {
                return privileges;
            }

            if (this.TypeOfAdministrator == AdministratorType.Full)
            {
                privileges.UnionWith(RequiredFolderPrivilege.Keys);
                return privileges;
            }

            // A custom administrator needs the privilege on every folder involved; with no
            // folder known nothing is granted.
            if (appFolderPaths == null || appFolderPaths.Length == 0)
            {
                return privileges;
            }

            foreach (KeyValuePair<AuthorizableIMAAction, FolderPrivilege> required in RequiredFolderPrivilege)
            {
                if (appFolderPaths.All(path => this.HoldsOnFolder(required.Value, path)))
                {
                    privileges.Add(required.Key);
                }
            }

            return privileges;
        }

        /// <summary>
        /// A privilege held on a folder also holds on its subfolders. Paths compare without
        /// regard to case or to the kind of separator.
        /// </summary>
        private bool HoldsOnFolder(FolderPrivilege privilege, string path)
        {
            string target = NormalizePath(path);
            return this.folders.Any(folder =>
                folder.FolderPrivileges != null &&
                folder.FolderPrivileges.Contains(privilege) &&
                IsSameOrSubfolder(NormalizePath(folder.FolderPath), target));
        }

        private static bool IsSameOrSubfolder(string folder, string target)
        {
            return target.Equals(folder, StringComparison.OrdinalIgnoreCase) ||
                   target.StartsWith(folder + "/", StringComparison.OrdinalIgnoreCase);
        }

        private static string NormalizePath(string path)
        {
            return (path ?? string.Empty).Replace('\\', '/').Trim('/');
        }
    }
}
