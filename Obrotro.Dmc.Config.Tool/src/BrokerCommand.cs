using System.Globalization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="BrokerCommand" />
    /// </summary>
    public class BrokerCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BrokerCommand"/> class.
        /// </summary>
        public BrokerCommand ()
        {
            this.Name = CommandConstant.BrokerCommand;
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
            // Data is the value that follows /DDC on the command line; without it, or without a
            // site, nothing is written.
            if (null == this.Data || null == siteName)
            {
                var exception = string.Format(CultureInfo.CurrentCulture, "command {0} received bad arguments ", this.Name);

                throw new CommandException(exception);
            }

            // The app settings are addressed by virtual path, so the site name becomes "/Director"
            // for the default site.
            var sitePath = "/" + siteName;

            // An existing value for the key is replaced by the whole argument string.
            ConfigUtility.ModifyAppSettings(sitePath, CommandConstant.XenDesktopAutoDiscoveryKey, this.Data);

            System.Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
        }

        #endregion
    }
}
