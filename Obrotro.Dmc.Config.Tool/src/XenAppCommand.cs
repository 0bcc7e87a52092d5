using System.Globalization;

namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="XenAppCommand" />
    /// </summary>
    public class XenAppCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XenAppCommand"/> class.
        /// </summary>
        public XenAppCommand ()
        {
            this.Name = CommandConstant.XenAppCommand;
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
        public void Execute(string siteName)
        {
            // Data must hold the XenApp discovery value that follows /XENAPP.
            if (null == this.Data || null == siteName)
            {
                var exception = string.Format(CultureInfo.CurrentCulture, "command {0} received bad arguments ", this.Name);

                throw new CommandException(exception);
            }

            var sitePath = "/" + siteName;

            // Writes to the XA key, kept apart from the desktop key that /DDC sets.
            ConfigUtility.ModifyAppSettings(sitePath, CommandConstant.XenAppAutoDiscoveryKey, this.Data);

            System.Console.WriteLine(" command {0} executed successfully on site {1} ", this.Name, siteName);
        }

        #endregion
    }
}
