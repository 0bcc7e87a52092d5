namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Profile management figures of one logon, as the VDA's profile service records them.
    /// </summary>
    [DataContract]
    public class ProfileStatistics
    {
        /// <summary>
        /// Gets or sets the path of the user store the profile was loaded from.
        /// </summary>
        [DataMember]
        public string PathToUserStore { get; set; }

        /// <summary>
        /// Gets or sets the time the profile took to load, in milliseconds.
        /// </summary>
        [DataMember]
        public int LogOnDurationMS { get; set; }
    }
}
