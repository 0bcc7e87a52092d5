/*
 * Wraps one directory search hit, its path and its property collection, and reads attributes from
 * it as strings. Multi-valued attributes are joined with ';'. The SID is the first objectSid
 * value. The domain comes from translating that SID to an NT account name and keeping the text
 * before the backslash. The static constructor registers SecurityIdentifierProxy for
 * ISecurityIdentifier with Dependencies.Default, and DomainName resolves its identifier from
 * Dependencies.Current.
 */
using Obrotro.Dmc.Common;
using Unity;
using Unity.Injection;
using Utilities = Obrotro.Dmc.Common.Utilities;
using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    public class ADEntry
    {
        private IResultPropertyCollection rpc;

        static ADEntry()
        {
            Dependencies.Default.RegisterType<ISecurityIdentifier, SecurityIdentifierProxy>(new InjectionConstructor());
        }

        // ADsPath of the entry
        private string path = "";

        public ADEntry(string path, IResultPropertyCollection rpc)
        {
            this.path = path;
            this.rpc = rpc;
        }

        // Generic function to fetch an attribute
        public string GetAttribute(string name)
        {
            // Values are appended in enumeration order with ';' between them and none after the
            // last: values "A" and "B" give "A;B", and an attribute with no values gives "".
            string value = "";
            int valInd = 0;
            foreach (object prop in rpc[name])
            {
                // The post-increment makes this false only for the first value, so every later
                // value is preceded by exactly one separator.
                if (valInd++ > 0)
                {
                    value += ";";
                }
                value += prop.ToString();
            }
            return value;
        }

        // Returns SID of the user as bytes
        public byte[] Sid
        {
            get
            {
                // Returns the first objectSid value and ignores any others; null when the
                // attribute has no values.
                foreach (byte[] prop in rpc["objectSid"])
                {
                    return prop;
                }
                return null;
            }
        }

        // Returns SID of the user as string
        public string SidString
        {
            get
            {
                return ADConnector.ConvertByteToStringSid(Sid);
            }
        }

        // Returns ADsPath of the user
        public string Path
        {
            get
            {
                return path;
            }
        }

        // Returns groups the user is member of, separated by ';'
        public string MemberOf
        {
            get
            {
                return GetAttribute("memberOf");
            }
        }

        // Fetches SAMAccount Name of the entry
        public string SamAccountName
        {
            get
            {
                return GetAttribute("sAMAccountName");
            }
        }

        // Fetches Domain Name of the entry
        public string DomainName
        {
            get
            {
                ISecurityIdentifier securityIdentifier = Dependencies.Current.Resolve<ISecurityIdentifier>();
                // Offset 0 means the SID is read from the start of the byte array.
                securityIdentifier.Initialize(Sid, 0);
                NTAccount NTUser;
                try
                {
                    NTUser = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
                }
                catch (Exception ex)
                {
                    // A failed translation is logged and yields null, which is kept separate from
                    // the empty string returned for a name without a domain part.
                    Utilities.Log.TraceErr("Ignoring failure to get domain name for user {0}, exception : {1}", SamAccountName, ex.Message);
                    return null;
                }
                if (!NTUser.Value.Contains("\\"))
                {
                    return string.Empty;
                }
                else
                {
                    return NTUser.Value.Substring(0, NTUser.Value.IndexOf("\\", StringComparison.CurrentCulture));
                }
            }
        }
    }
}
