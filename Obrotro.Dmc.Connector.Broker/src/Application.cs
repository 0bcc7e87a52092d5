namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// Holds the common data of a published application resource.
    /// </summary>
    public class Application
    {
        /// <summary>
        /// Initializes a new instance of the Application class.
        /// </summary>
        /// <param name="name">The application name.</param>
        /// <param name="iconUid">The Uid of the application icon.</param>
        /// <param name="publishedName">The name the application is published under.</param>
        public Application(string name, int iconUid, string publishedName)
        {
            this.Name = name;
            this.IconUid = iconUid;
            this.PublishedName = publishedName;
        }

        /// <summary>
        /// Gets the application name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets the Uid of the application icon.
        /// </summary>
        public int IconUid { get; private set; }

        /// <summary>
        /// Gets the name the application is published under.
        /// </summary>
        public string PublishedName { get; private set; }
    }
}
