namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Identity State
    /// </summary>
    [DataContract(Name = "ADIdentityState", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public enum ADIdentityState
    {
        /// <summary>
        /// Account in error status
        /// </summary>
        [EnumMember]
        Error = 0,

        /// <summary>
        /// Account is available
        /// </summary>
        [EnumMember]
        Available = 1,

        /// <summary>
        /// Account is in use.
        /// </summary>
        [EnumMember]
        InUse = 2,

        /// <summary>
        /// External process has locked the account for an AD operation.
        /// </summary>
        [EnumMember]
        Tainted = 3,
    }

    /// <summary>
    /// Naming scheme for AD identity connector
    /// </summary>
    [DataContract(Name = "ADIdentityNamingScheme", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public enum ADIdentityNamingScheme
    {
        /// <summary>
        /// No naming scheme
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Alphabetic naming scheme
        /// </summary>
        [EnumMember]
        Alphabetic = 1,

        /// <summary>
        /// Numeric naming scheme
        /// </summary>
        [EnumMember]
        Numeric = 2,
    }

    /// <summary>
    /// Remove account option
    /// </summary>
    [DataContract(Name = "ADIdentityRemoveAccountOption", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public enum ADIdentityRemoveAccountOption
    {
        /// <summary>
        /// No specific identity release option.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// Physically deletes an identity from an identity pool.
        /// </summary>
        [EnumMember]
        Delete = 1,

        /// <summary>
        /// Disable an identity in AD
        /// </summary>
        [EnumMember]
        Disable = 2,
    }
}
