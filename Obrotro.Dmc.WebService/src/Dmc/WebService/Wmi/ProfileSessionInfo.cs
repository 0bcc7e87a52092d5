namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The profile of a session as the VDA's profile service describes it.
    /// </summary>
    [DataContract]
    public class ProfileSessionInfo
    {
        /// <summary>
        /// Gets or sets the kind of profile ("ObrotroUserProfileManager", "ObrotroRoamingProfile",
        /// "MicrosoftRoamingProfile" or another value).
        /// </summary>
        [DataMember]
        public string ProfileType { get; set; }

        /// <summary>
        /// Gets or sets the version of the profile.
        /// </summary>
        [DataMember]
        public string ProfileVersion { get; set; }

        /// <summary>
        /// Gets or sets the path of the user store.
        /// </summary>
        [DataMember]
        public string PathToUserStore { get; set; }

        /// <summary>
        /// Gets or sets the size of the profile in bytes.
        /// </summary>
        [DataMember]
        public long ProfileSizeInBytes { get; set; }

        /// <summary>
        /// Gets or sets the number of files in the profile.
        /// </summary>
        [DataMember]
        public int NumberOfFiles { get; set; }

        /// <summary>
        /// Gets or sets the number of folders in the profile.
        /// </summary>
        [DataMember]
        public int NumberOfFolders { get; set; }
    }
}
