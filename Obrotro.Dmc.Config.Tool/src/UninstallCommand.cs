/*
 * Removes Director's generated files from the site folder: web.config, plus the Config, State and
 * UserData folders with everything in them. The target is always the default site, whatever site
 * the chain passes in. Each item is deleted only if present. Exceptions during lookup and deletion
 * are printed rather than thrown.
 */
using System;
using System.Globalization;
using System.IO;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="UninstallCommand" />
    /// </summary>
    public class UninstallCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UninstallCommand"/> class.
        /// </summary>
        public UninstallCommand ()
        {
            this.Name = CommandConstant.UninstallCommand;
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
            // This null check runs before the reset below, so "/site" without a value still fails
            // here even though the value is then discarded.
            if (null == siteName)
            {
                var exception = string.Format(CultureInfo.CurrentCulture, "command {0} received bad sitename", this.Name);

                throw new CommandException(exception);
            }

            // Reset siteName to Director
            siteName = CommandConstant.DefaultSiteName;

            string sitePath = null;

            try
            {
                // An empty path is reported on the console and nothing is deleted.
                sitePath = ConfigUtility.GetSitePath(siteName, string.Empty);

                if (string.IsNullOrEmpty(sitePath))
                {
                    Console.WriteLine("Invalid site name {0} provided", siteName);
                }
                else
                {
                    // delete web.config
                    if (File.Exists(sitePath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile))
                    {
                        // Items are removed in the order web.config, Config, State, UserData. A
                        // failure partway leaves the earlier ones deleted and the later ones in
                        // place.
                        File.Delete(sitePath + Path.DirectorySeparatorChar + CommandConstant.WebConfigFile);
                    }

                    // delete Config
                    if (Directory.Exists(sitePath + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder))
                    {
                        // The recursive flag makes every file and subfolder go with the folder.
                        Directory.Delete(sitePath + Path.DirectorySeparatorChar + CommandConstant.ConfigFolder, true);
                    }

                    // delete State
                    if (Directory.Exists(sitePath + Path.DirectorySeparatorChar + CommandConstant.StateFolder))
                    {
                        Directory.Delete(sitePath + Path.DirectorySeparatorChar + CommandConstant.StateFolder, true);
                    }

                    // delete UserData
                    if (Directory.Exists(sitePath + Path.DirectorySeparatorChar + CommandConstant.UserDataFolder))
                    {
                        Directory.Delete(sitePath + Path.DirectorySeparatorChar + CommandConstant.UserDataFolder, true);
                    }

                    Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
                }
            }
            catch (Exception exception)
            {
                // Because the error is swallowed here, no exception reaches CommandChain and any
                // later commands still run.
                Console.WriteLine("/Uninstall command is failed with : {0}", exception.Message);
            }
        }

        #endregion
    }
}
