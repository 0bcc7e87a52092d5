namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data type used to supply desktop personalization related data
    /// </summary>
    [DataContract]
    [KnownType(typeof(Collection<RedirectedFolderData>))]
    public class DesktopPersonalizationData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DesktopPersonalizationData" /> class
        /// </summary>
        public DesktopPersonalizationData()
        {
            // These defaults mean "no profile data": -1 stands for unknown counts and sizes, and
            // null storage, version and folders are what the UI gets.
            this.ProfileType = Obrotro.Dmc.WebService.ProfileType.Other;
            this.ProfileSizeInMB = -1;
            this.NumberOfFilesInProfile = -1;
            this.NumberOfFoldersInProfile = -1;
            this.ResetProfileAuthorized = false;
            this.ProfileVersion = null;
            this.ProfileStorage = null;
            this.RedirectedFolders = null;
        }

        /// <summary>
        /// Gets or sets user id  
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets site Id
        /// </summary>
        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets machine id
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets session id
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets whether the profile data is available or not
        /// </summary>
        [DataMember]
        public bool ProfileDataAvailable { get; set; }

        /// <summary>
        /// Gets or sets profile type       
        /// </summary>
        public ProfileType ProfileType { get; set; }

        /// <summary>
        /// Gets or sets profile type        
        /// </summary>
        [DataMember(Name = "ProfileType")]
        public string ProfileTypeString
        {
            // The enum name is sent; Enum.Parse throws when the name is null or unknown.
            get { return this.ProfileType.ToString(); }
            set { this.ProfileType = (ProfileType)Enum.Parse(typeof(ProfileType), value); }
        }

        /// <summary>
        /// Gets or sets profile version     
        /// </summary>
        [DataMember]
        public string ProfileVersion { get; set; }

        /// <summary>
        /// Gets or sets profile storage information
        /// </summary>
        [DataMember]
        public StorageData ProfileStorage { get; set; }

        /// <summary>
        /// Gets or sets profile size in MB  
        /// </summary>
        [DataMember]
        public int ProfileSizeInMB { get; set; }

        /// <summary>
        /// Gets or sets number of files in profile
        /// </summary>
        [DataMember]
        public int NumberOfFilesInProfile { get; set; }

        /// <summary>
        /// Gets or sets number of folders in profile 
        /// </summary>
        [DataMember]
        public int NumberOfFoldersInProfile { get; set; }

        /// <summary>
        /// Gets or sets whether the reset profile authorized
        /// </summary>
        [DataMember]
        public bool ResetProfileAuthorized { get; set; }

        /// <summary>
        /// Gets or sets whether the reset profile enabled
        /// </summary>
        [DataMember]
        public bool ResetProfileEnabled
        {
            // Worked out from ProfileType; only the two roaming profile types allow a reset.
            get { return this.ProfileType == Obrotro.Dmc.WebService.ProfileType.MicrosoftRoamingProfile || this.ProfileType == Obrotro.Dmc.WebService.ProfileType.ObrotroRoamingProfile; }
            // The empty setter exists only so the member serializes; incoming values are dropped.
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating the availability of VDisk data
        /// </summary>
        [DataMember]
        public bool VDiskApplicable { get; set; }


        /// <summary>
        /// Gets or sets VDisk(s) 
        /// </summary>
        [DataMember]
        public VDiskData VDiskData { get; set; }

        /// <summary>
        /// Gets or sets redirected folders data
        /// </summary>
        [DataMember]
        public Collection<RedirectedFolderData> RedirectedFolders { get; set; }
    }
}
