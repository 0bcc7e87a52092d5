// Stands in for the Windows lookup of an account by SID (LsaLookupSids, behind
// SecurityIdentifier.Translate) that the AD connector's ADEntry.DomainName asks through its ISecurityIdentifier
// seam: a SID of the directory data (DIRECTORY_STANDIN_FILE) maps to NETBIOSDOMAIN\sAMAccountName.
// Other SIDs go to the runtime's own translation (well-known accounts; IdentityNotMappedException
// for the rest, as Windows gives for an unknown SID).
namespace SignInStandIn
{
    using System;
    using System.DirectoryServices;
    using System.Security.Principal;
    using Obrotro.Dmc.Connector;

    /// <summary>
    /// A SID translated to its account name by the directory data.
    /// </summary>
    public class DirectorySecurityIdentifier : ISecurityIdentifier
    {
        private SecurityIdentifier sid;

        /// <summary>
        /// Reads the SID from its binary form.
        /// </summary>
        public void Initialize(byte[] binaryForm, int offset)
        {
            this.sid = new SecurityIdentifier(binaryForm, offset);
        }

        /// <summary>
        /// Translates the SID to an NTAccount (DOMAIN\name) or another identity type.
        /// </summary>
        public IdentityReference Translate(Type targetType)
        {
            if (targetType == typeof(NTAccount))
            {
                DirectoryObject account = DirectoryData.FindObject(this.sid);
                if (account != null && account.Get("sAMAccountName").Count > 0)
                {
                    return new NTAccount(account.Domain.NetbiosName, (string)account.Get("sAMAccountName")[0]);
                }
            }

            return this.sid.Translate(targetType);
        }
    }
}
