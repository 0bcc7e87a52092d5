using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Simple data class for providing a front-end with Channel Metadata
    /// </summary>
    [DataContract]
    public class ChannelDetailedMetaData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Channel Id</param>
        /// <param name="name">Channel Name delegate to get <see cref="GetNameMethod"/></param>
        /// <param name="sectionAvailability">Map of available <see cref="HdxInfoSection"/> and IsAvailable flag</param>
        public ChannelDetailedMetaData(string id, GetNameMethod name, Map<HdxInfoSection,bool> sectionAvailability)
        {
            // The name delegate is held, not invoked, so Name is resolved on each read, at
            // serialization time, in whatever culture is then current.
            Id = id;
            getName = name;
            SectionAvailability = sectionAvailability;
        }
        /// <summary>
        /// Id for a given HDX Channel <see cref="ProviderType"/>
        /// </summary>
        [DataMember]
        public string Id { get; set; }
        /// <summary>
        /// Gets the localized name for a given ProviderType, or if defaultName is assigned, that value instead
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                // A supplied delegate always wins; a value given to the Name setter is returned
                // only when no delegate was passed.
                if (getName != null)
                {
                    return getName();
                }
                return defaultName;
            }
            set
            {
                // Serialization writes Name through this setter, so after a round trip the
                // delegate is gone and the stored string is returned.
                defaultName = value;
            }
        }
        /// <summary>
        /// Delegate which is used to quickly get a localized resourced name for a given ProviderType
        /// </summary>
        private GetNameMethod getName;
        /// <summary>
        /// Simple variable for cases where defaultName is required, specifically for unit testing purposes
        /// </summary>
        private string defaultName;
        /// <summary>
        /// A collection of <see cref="HdxInfoSection"/>s, and availability bool
        /// </summary>
        [DataMember]
        public Map<HdxInfoSection,bool> SectionAvailability { get; set; }
    }

}
