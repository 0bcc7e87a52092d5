namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="SiteCommand" />
    /// </summary>
    public class SiteCommand : ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SiteCommand"/> class.
        /// </summary>
        public SiteCommand ()
        {
            this.Name = CommandConstant.SiteCommand;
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
            // do nothing - noop
        }

        #endregion
    }
}
