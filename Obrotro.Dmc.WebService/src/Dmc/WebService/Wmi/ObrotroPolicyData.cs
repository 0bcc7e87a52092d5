namespace Obrotro.Dmc.WebService.Wmi
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The policies applied to a session, each written as "setting/policy".
    /// </summary>
    [DataContract]
    public class ObrotroPolicyData
    {
        /// <summary>
        /// Gets or sets the user policies.
        /// </summary>
        [DataMember]
        public IEnumerable<string> UserPolicies { get; set; }

        /// <summary>
        /// Gets or sets the computer policies.
        /// </summary>
        [DataMember]
        public IEnumerable<string> ComputerPolicies { get; set; }
    }
}
