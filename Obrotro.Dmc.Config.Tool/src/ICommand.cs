namespace Obrotro.Dmc.Config.Tool
{
    /// <summary>
    /// Defines the <see cref="ICommand" /> that one command-line switch of the tool runs
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Gets or sets the Name, the switch without its leading "/" or "-"
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the Data, the value that follows the switch on the command line
        /// </summary>
        string Data { get; set; }

        /// <summary>
        /// The Execute
        /// </summary>
        /// <param name="siteName">The <see cref="string"/> site the command works on</param>
        void Execute (string siteName);
    }
}
