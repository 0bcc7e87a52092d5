namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Describes a hosted application running in a session.
    /// </summary>
    public class ApplicationInstance
    {
        /// <summary>
        /// Gets or sets the Uid of the application.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the display name of the application.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the administrative name of the application.
        /// </summary>
        public string AdminName { get; set; }

        /// <summary>
        /// Gets or sets the admin folder the application is kept in.
        /// </summary>
        public string FolderPath { get; set; }
    }
}
