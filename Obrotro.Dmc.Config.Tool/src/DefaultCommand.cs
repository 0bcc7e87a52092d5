using System;
using System.Diagnostics;
using System.Globalization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="DefaultCommand" />
    /// </summary>
    public class DefaultCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultCommand"/> class.
        /// </summary>
        public DefaultCommand ()
        {
            this.Name = CommandConstant.DefaultCommand;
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
            // Only null is rejected; the site name is not used otherwise because the WinRM client
            // setting is machine-wide.
            if (null == siteName)
            {
                var exception = string.Format(CultureInfo.CurrentCulture, "command {0} received bad sitename ", this.Name);

                throw new CommandException(exception);
            }

            // The WinRM network delay value is set to 6000
            string nwDelay = "6000";
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // winrm.cmd is found through the working directory and PATH.
            startInfo.FileName = "winrm.cmd";

            // Produces: s winrm/config/Client @{NetworkDelayms="6000"}.
            startInfo.Arguments = "s winrm/config/Client @{NetworkDelayms=\"" + nwDelay + "\"}";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            Process process = Process.Start(startInfo);
            process.WaitForExit();

            // A failure here is only printed; it does not throw, so the next command in the chain
            // still runs.
            if (process.ExitCode != 0)
            {
                Console.WriteLine("Failed to configure winrm network delay");
                return;
            }

            Console.WriteLine(" winrm default configuration set successfully!");
        }

        #endregion
    }
}
