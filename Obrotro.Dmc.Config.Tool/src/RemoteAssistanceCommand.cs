/*
 * Turns on the Remote Assistance "allow to get help" setting by writing fAllowToGetHelp = 1 as a
 * DWORD under HKEY_LOCAL_MACHINE. Execute first checks the OS version, then asks WMI through
 * CheckRAInstallationStatus whether the Remote Assistance server feature is present. Only after
 * both checks pass is the registry value written. Every failure along the way, including registry
 * errors, surfaces as a CommandException carrying the original message.
 */
using System;
using System.Management;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="RemoteAssistanceCommand" />
    /// </summary>
    public class RemoteAssistanceCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteAssistanceCommand"/> class.
        /// </summary>
        public RemoteAssistanceCommand ()
        {
            this.Name = CommandConstant.RemoteAssistanceCommand;
        }

        #region ICommand Members

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Data
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The Execute
        /// </summary>
        /// <param name="siteName">The <see cref="string"/></param>
        public void Execute (string siteName)
        {
            // Used only in the start message; the success message at the end prints the raw
            // siteName argument instead.
            var site = string.IsNullOrEmpty (siteName) ? CommandConstant.DefaultSiteName : siteName;

            var os = Environment.OSVersion;

            try
            {
                // Registry key set is not supported on Linux systems
                // Major version of 5 is for Win XP / Win Server 2003
                if (os.Platform == PlatformID.Win32NT &&
                   os.Version.Major >= 6)
                {
                    System.Console.WriteLine(" command {0} started executing on site {1} ", this.Name, site);
                    // The minor check applies to every major version, so 6.0 and any version whose
                    // minor number is 0 reach the unsupported-OS exception.
                    if (os.Version.Minor >= 1)
                    {
                       
                        if (CheckRAInstallationStatus())
                        {
                            try
                            {
                                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Remote Assistance", "fAllowToGetHelp", 1, Microsoft.Win32.RegistryValueKind.DWord);
                            }
                            catch (Exception e)
                            {
                                // Only the message text is kept; the caught exception itself is
                                // not passed to the new one.
                                throw new CommandException(e.Message);
                            }
                        }
                        else
                        {
                            throw new CommandException("Install Remote Assistance feature before running this command");
                        }
                    }
                    else
                    {
                        throw new CommandException("Tool does not support this operating system.");
                    }
                }
                else
                {
                    throw new CommandException("Tool does not support this operating system.");
                }
            }
            catch (Exception e)
            {
                // This catch also receives the CommandExceptions thrown above and rethrows each as
                // a new CommandException with the same message. Callers therefore see one
                // exception type whatever failed.
                throw new CommandException(e.Message);
            }

            System.Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///  Check Remote Assistance Installation Status
        /// </summary>
        /// <returns>true - if remote assistance installed, false - otherwise</returns>
        private static bool CheckRAInstallationStatus()
        {
            // If there is no RA in the installed server feature, return false.
            ManagementObjectSearcher searcher =
                   new ManagementObjectSearcher("select * from Win32_ServerFeature where ID = 42");

            // An empty result returns false, which Execute turns into the "install Remote
            // Assistance first" exception.
            ManagementObjectCollection collection = searcher.Get();

            if (collection.Count == 0)
            {
                return false;
            }

            ManagementObjectCollection.ManagementObjectEnumerator enumerator = collection.GetEnumerator();
            enumerator.MoveNext();
            // Only the first returned object is inspected, and its Name must match exactly under
            // ordinal comparison.
            ManagementObject mo = (ManagementObject)enumerator.Current;

            var featureName = mo["Name"].ToString();
            var remoteAssistance = "Remote Assistance";
            // For major 6 with minor 2 or higher, the expected name comes from the localized
            // resource. Other versions, including any major above 6, compare against the English
            // literal.
            if (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 2)
            {
                remoteAssistance = Resources.DmcConfig.LocalizedText.RemoteAssistance;
            }
            if (featureName.Equals(remoteAssistance, StringComparison.Ordinal))
            {
                return true;
            }
            else
            {
                Console.WriteLine("Remote Assistance Service feature ID is changed. Tool does not support to perform this operation");
                // A name mismatch is treated as an unsupported setup rather than a missing
                // feature, so this throws instead of returning false.
                throw new CommandException("Tool does not support to perform this operation");
            }
        }

        #endregion
    }
}
