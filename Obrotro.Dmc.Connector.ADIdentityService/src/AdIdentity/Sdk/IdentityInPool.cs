/*
 * Extends Identity with the name and Guid of the identity pool the identity belongs to. Both are
 * data members that serialize after the members inherited from the base contract.
 */
namespace Obrotro.AdIdentity.Sdk
{
    using System.Runtime.Serialization;

    [DataContract(Name = "IdentityInPool", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.Definitions")]
    public class IdentityInPool : Identity
    {
        private string IdentityPoolNameField;

        /// <summary>
        /// Being a value type, this is never null, so an unset pool Uid is sent as Guid.Empty
        /// rather than omitted.
        /// </summary>
        private System.Guid IdentityPoolUidField;

        /// <summary>
        /// Gets or sets id pool name
        /// </summary>
        [DataMember]
        public string IdentityPoolName
        {
            get
            {
                return this.IdentityPoolNameField;
            }

            set
            {
                this.IdentityPoolNameField = value;
            }
        }

        /// <summary>
        /// Gets or sets id pool Uid
        /// </summary>
        [DataMember]
        public System.Guid IdentityPoolUid
        {
            get
            {
                return this.IdentityPoolUidField;
            }

            set
            {
                this.IdentityPoolUidField = value;
            }
        }
    }
}
