namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents reset profile data
    /// </summary>
    [DataContract]
    public class ResetProfileData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResetProfileData" /> class
        /// </summary>
        public ResetProfileData()
        {
        }

        /// <summary>
        /// Gets or sets user id
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets machine id
        /// </summary>
        [DataMember]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets old profile path
        /// </summary>
        [DataMember]
        public string OldProfilePath { get; set; }

        /// <summary>
        /// Gets or sets renamed profile path
        /// </summary>
        [DataMember]
        public string RenamedProfilePath { get; set; }
    }
}
