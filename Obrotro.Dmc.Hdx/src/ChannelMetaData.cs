using System.Runtime.Serialization;

namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Simple data class, as <see cref="ProviderInfo"/> is not serializable
    /// </summary>
    [DataContract]
    public class ChannelMetaData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Channel Id</param>
        /// <param name="name">Channel Name delegate to get <see cref="GetNameMethod"/></param>
        /// <param name="iconUrl">Icon Url string</param>
        public ChannelMetaData(string id, GetNameMethod name, string iconUrl)
        {
            // GetName carries no DataMember, so only the string it yields through Name is
            // serialized, never the delegate itself.
            Id = id;
            GetName = name;
            IconUrl = iconUrl;
        }
        /// <summary>
        /// Simple string delegate
        /// </summary>
        public GetNameMethod GetName { get; private set; }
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
                // When a delegate is set, values written to Name are ignored on read.
                if (GetName != null)
                {
                    return GetName();
                }
                return defaultName;
            }
            set
            {
                defaultName = value;
            }
        }
        /// <summary>
        /// Simple variable for cases where defaultName is required, specifically for unit testing purposes
        /// </summary>
        private string defaultName;
        /// <summary>
        /// Path to Icon file.
        /// </summary>
        [DataMember]
        public string IconUrl { get; set; }
    }

}
