/*
 * Tests how XAUserPrivilege turns an administrator record into console access and a set of session
 * actions. The Privilege and Folder helpers build an XAAdministrator from loose arguments, so each
 * test can state a whole rights set in one line. The tests check console access for each
 * administrator type and for the disabled and null cases. They also check that a custom
 * administrator gets only the actions granted on every folder a session touches.
 */
namespace Obrotro.Dmc.Tests.ServiceMachines
{
    using System.Linq;
    using Obrotro.Dmc.WebService;
    using Obrotro.XenApp.Commands;
    using Xunit;

    /// <summary>
    /// The farm rights of the signed-in user: who may use the console on a farm, and which
    /// session actions an administrator type and its folder privileges allow.
    /// </summary>
    public class XAUserPrivilegeTests
    {
        /// <summary>
        /// The paths differ from the folder entries in separator and letter case. The custom test
        /// only gets Disconnect for "applications\\tools" if this path is matched to the
        /// "Applications/Tools" entry.
        /// </summary>
        private static readonly string[] Folders = { "Applications/Office/Word", "applications\\tools" };

        [Fact]
        public void ConsoleAccessFollowsTypeEnabledFlagAndWebConsolePrivilege()
        {
            Assert.True(Privilege(AdministratorType.Full).HasDDPrivileges);
            Assert.True(Privilege(AdministratorType.ViewOnly).HasDDPrivileges);
            Assert.False(Privilege(AdministratorType.Custom).HasDDPrivileges);
            Assert.True(Privilege(AdministratorType.Custom, FarmPrivilege.LogOnWIConsole).HasDDPrivileges);
            // The disabled flag wins over the Full type, so no console access is granted.
            Assert.False(new XAUserPrivilege(new XAAdministrator { AdministratorType = AdministratorType.Full, Enabled = false }).HasDDPrivileges);
            // A null administrator gives neither access nor a known type.
            Assert.False(new XAUserPrivilege(null).HasDDPrivileges);
            Assert.Equal(AdministratorType.Unknown, new XAUserPrivilege(null).TypeOfAdministrator);
        }

        [Fact]
        public void FullAdministratorMayDoEverythingAndViewOnlyNothing()
        {
            // Six is the number of actions a full administrator is expected to receive for any
            // session folders.
            Assert.Equal(6, Privilege(AdministratorType.Full).GetPrivileges(Folders).Count);
            Assert.Empty(Privilege(AdministratorType.ViewOnly).GetPrivileges(Folders));
        }

        [Fact]
        public void CustomAdministratorGetsTheActionsHeldOnEveryFolderOfTheSession()
        {
            XAUserPrivilege privilege = Privilege(
                AdministratorType.Custom,
                FarmPrivilege.LogOnWIConsole,
                Folder("Applications", FolderPrivilege.LogOffSessions, FolderPrivilege.TerminateProcess),
                Folder("Applications/Office", FolderPrivilege.SendMessages, FolderPrivilege.DisconnectSessions),
                Folder("Applications/Tools", FolderPrivilege.DisconnectSessions),
                Folder("Applications/Toolbox", FolderPrivilege.ConnectSessions));

            // Trace: Word inherits LogOff and EndingProcess from Applications, plus SendMessages
            // and Disconnect from Office. Tools inherits the same two plus Disconnect. The
            // intersection drops SendMessages, which is missing on Tools, and the result is sorted
            // so that enum order fixes the expected array.
            Assert.Equal(
                new[] { AuthorizableIMAAction.LogOff, AuthorizableIMAAction.Disconnect, AuthorizableIMAAction.EndingProcess },
                privilege.GetPrivileges(Folders).OrderBy(a => a).ToArray());
            // A session with no folders yields no actions, not every action.
            Assert.Empty(privilege.GetPrivileges(new string[0]));
            // Folder rights alone give nothing without the LogOnWIConsole farm privilege.
            Assert.Empty(Privilege(AdministratorType.Custom, Folder("Applications", FolderPrivilege.LogOffSessions)).GetPrivileges(Folders));
        }

        /// <summary>
        /// OfType splits the mixed params into farm privileges and folder entries and ignores any
        /// other type, so passing neither gives two empty arrays.
        /// </summary>
        private static XAUserPrivilege Privilege(AdministratorType type, params object[] privileges)
        {
            return new XAUserPrivilege(new XAAdministrator
            {
                AdministratorType = type,
                FarmPrivileges = privileges.OfType<FarmPrivilege>().ToArray(),
                FolderPrivileges = privileges.OfType<AdministratorFolder>().ToArray()
            });
        }

        private static AdministratorFolder Folder(string path, params FolderPrivilege[] privileges)
        {
            return new AdministratorFolder { FolderPath = path, FolderPrivileges = privileges };
        }
    }
}
