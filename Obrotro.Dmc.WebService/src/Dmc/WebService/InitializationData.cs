using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// What the dashboard needs at start-up (GetInitializationData): the sites the administrator
    /// may use, the console version, the saved views, the page definitions of the licensed plugins
    /// and, when farms were found, the farm actions the administrator may take.
    /// </summary>
    [DataContract]
    public class InitializationData
    {
        /// <summary>
        /// Initializes a new instance with no sites.
        /// </summary>
        public InitializationData()
        {
            this.Sites = new Collection<SiteData>();
        }

        [DataMember]
        public Collection<SiteData> Sites { get; set; }

        [DataMember]
        public string AdminName { get; set; }

        [DataMember]
        public VersionData VersionInfo { get; set; }

        [DataMember]
        public UserPersonalizationData UserPersonalizationData { get; set; }

        [DataMember]
        public Map<string, PageDefinitionData> PluginEnabledPageDefinitions { get; set; }

        [DataMember]
        public bool IMAEnabled { get; set; }

        [DataMember]
        public Map<AuthorizableIMAAction, bool> IMAActionAuthorizationData { get; set; }
    }
}
