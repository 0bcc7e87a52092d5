/*
 * Deletes one auto-discovery address key from the appSettings at the site's virtual path. The key
 * is chosen from the option given after "/remove".
 */
using System.Globalization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="RemoveCommand" />
    /// </summary>
    public class RemoveCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveCommand"/> class.
        /// </summary>
        public RemoveCommand ()
        {
            this.Name = CommandConstant.RemoveCommand;
            // Data must be filled by the next command-line token; if it stays null, Execute throws
            // "received bad arguments".
            this.Data = null;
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
            if (null == this.Data || null == siteName)
            {
                var exception = string.Format(CultureInfo.CurrentCulture, "command {0} received bad arguments ", this.Name);

                throw new CommandException(exception);
            }

            // A virtual path such as "/Director", not a file system path.
            var sitePath = "/" + siteName;
            // Uppercasing makes the option case-insensitive. "/remove xenapp" becomes "XENAPP" and
            // removes Service.AutoDiscoveryAddressesXA, while "ddc" removes
            // Service.AutoDiscoveryAddresses.
            var upperCaseData = this.Data.ToUpperInvariant();
            // Each branch below either replaces this value or throws, so this initial value never
            // picks the key on its own.
            var keyName = CommandConstant.XenDesktopAutoDiscoveryKey;

            if (upperCaseData.Equals(CommandConstant.BrokerCommand, System.StringComparison.Ordinal))
            {
                keyName = CommandConstant.XenDesktopAutoDiscoveryKey;
            }
            else if (upperCaseData.Equals(CommandConstant.XenAppCommand, System.StringComparison.Ordinal))
            {
                keyName = CommandConstant.XenAppAutoDiscoveryKey;
            }
            else
            {
                // Any other option, such as "xd", stops the command and is reported in uppercase.
                var exception = string.Format(CultureInfo.CurrentCulture, "Wrong option {0} for command {1}", upperCaseData, this.Name);

                throw new CommandException(exception);
            }

            ConfigUtility.RemoveAppSettings(sitePath, keyName);

            System.Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
        }

        #endregion
    }
}
