namespace Obrotro.Dmc.Connector.Broker
{
    using BrokerWcf = Wcf;

    /// <summary>
    /// Holds the common Catalog data.
    /// </summary>
    public class Catalog
    {
        /// <summary>
        /// Initializes a new instance of the Catalog class.
        /// </summary>
        /// <param name="catalog">The WCF catalog instance to translate.</param>
        public Catalog(BrokerWcf.Catalog catalog)
        {
            // Only the remote PC flag is taken from the WCF catalog; all other catalog fields are
            // dropped.
            this.RemotePC = catalog.IsRemotePC;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the machines are remote PC or not.
        /// </summary>
        public bool RemotePC { get; set; }
    }
}
