using System.Globalization;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    /// <summary>
    /// The site as the configuration service describes it.
    /// </summary>
    public class ConfigSite
    {
        /// <summary>
        /// Takes the site identity from the service's Site record.
        /// </summary>
        /// <param name="site">The Site record returned by GetSite.</param>
        public ConfigSite(Wcf.Site site)
        {
            // Written in the same form as the discovered site id (the Config ServiceGroupUid),
            // so the two compare equal.
            SiteId = site.SiteGuid.ToString("D", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the site id.
        /// </summary>
        public string SiteId { get; private set; }
    }
}
