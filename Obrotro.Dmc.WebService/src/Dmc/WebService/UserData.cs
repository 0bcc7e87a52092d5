using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// A user as the broker knows it (for example, a user assigned to a desktop).
    /// </summary>
    [DataContract]
    public class UserData
    {
        /// <summary>
        /// Gets or sets the account name (domain\user).
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        [DataMember]
        public string FullName { get; set; }

        /// <summary>
        /// Gets or sets the security identifier.
        /// </summary>
        [DataMember]
        public string Sid { get; set; }
    }
}
