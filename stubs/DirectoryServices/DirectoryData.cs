// Stands in for the domain controllers that System.DirectoryServices reaches over LDAP: the
// directory objects of the domains in the data file named by the environment variable
// DIRECTORY_STANDIN_FILE (stubs/Directory.xml), with the attributes a directory computes itself
// (objectClass, objectCategory, sAMAccountType, cn, name and the constructed tokenGroups).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Xml;

[assembly: InternalsVisibleTo("SignInStandIn")]

namespace System.DirectoryServices
{
    /// <summary>
    /// One directory object: its distinguished name, its domain and its attribute values (binary
    /// values as byte arrays, integers as int or long, the rest as strings).
    /// </summary>
    internal sealed class DirectoryObject
    {
        private readonly Dictionary<string, List<object>> attributes = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);

        public DirectoryObject(string distinguishedName, DirectoryDomain domain)
        {
            this.DistinguishedName = distinguishedName;
            this.Domain = domain;
        }

        /// <summary>Gets the distinguished name.</summary>
        public string DistinguishedName { get; private set; }

        /// <summary>Gets the domain holding the object.</summary>
        public DirectoryDomain Domain { get; private set; }

        /// <summary>Gets the names of the attributes the object has.</summary>
        public ICollection<string> AttributeNames
        {
            get { return this.attributes.Keys; }
        }

        /// <summary>Gets or sets the account's password (never returned as an attribute).</summary>
        public string Password { get; set; }

        /// <summary>Gets the object's SID, or null.</summary>
        public SecurityIdentifier Sid
        {
            get
            {
                byte[] sid = this.Get("objectSid").Count > 0 ? this.Get("objectSid")[0] as byte[] : null;
                return sid == null ? null : new SecurityIdentifier(sid, 0);
            }
        }

        /// <summary>Gets the values of an attribute; none when the object does not have it.</summary>
        public IList<object> Get(string name)
        {
            List<object> values;
            return this.attributes.TryGetValue(name, out values) ? values : new List<object>();
        }

        /// <summary>Adds a value to an attribute.</summary>
        public void Add(string name, object value)
        {
            List<object> values;
            if (!this.attributes.TryGetValue(name, out values))
            {
                values = new List<object>();
                this.attributes.Add(name, values);
            }

            values.Add(value);
        }

        /// <summary>Gets whether the object is in the subtree below (or at) a distinguished name.</summary>
        public bool IsBelow(string baseDn)
        {
            return string.Equals(this.DistinguishedName, baseDn, StringComparison.OrdinalIgnoreCase)
                || this.DistinguishedName.EndsWith("," + baseDn, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// One domain: its DNS and NetBIOS names, its forest, its SID and its objects (the first is the
    /// domain's own object).
    /// </summary>
    internal sealed class DirectoryDomain
    {
        public DirectoryDomain()
        {
            this.Objects = new List<DirectoryObject>();
        }

        public string DnsName { get; set; }

        public string NetbiosName { get; set; }

        public string ForestName { get; set; }

        public DirectoryObject Root { get; set; }

        public List<DirectoryObject> Objects { get; private set; }
    }

    /// <summary>
    /// The directory read from the data file, once per process.
    /// </summary>
    internal static class DirectoryData
    {
        /// <summary>The environment variable naming the data file.</summary>
        public const string FileVariable = "DIRECTORY_STANDIN_FILE";

        /// <summary>HRESULT of "The server is not operational."</summary>
        private const int ServerDown = unchecked((int)0x8007203A);

        private static readonly object loadLock = new object();
        private static List<DirectoryDomain> domains;

        /// <summary>
        /// Gets the domains; the first is the one this machine and its users belong to.
        /// </summary>
        /// <exception cref="COMException">No data file is set or it cannot be read: the directory
        /// cannot be reached.</exception>
        public static IList<DirectoryDomain> Domains
        {
            get
            {
                lock (loadLock)
                {
                    if (domains == null)
                    {
                        string path = Environment.GetEnvironmentVariable(FileVariable);
                        if (string.IsNullOrEmpty(path) || !File.Exists(path))
                        {
                            throw new COMException("The server is not operational (no directory data file in " + FileVariable + ").", ServerDown);
                        }

                        domains = Load(path);
                    }

                    return domains;
                }
            }
        }

        /// <summary>Finds a domain by its DNS or NetBIOS name; null if there is none.</summary>
        public static DirectoryDomain FindDomain(string name)
        {
            foreach (DirectoryDomain domain in Domains)
            {
                if (string.Equals(domain.DnsName, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(domain.NetbiosName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return domain;
                }
            }

            return null;
        }

        /// <summary>Finds an object by its distinguished name; null if there is none.</summary>
        public static DirectoryObject FindObject(string distinguishedName)
        {
            foreach (DirectoryDomain domain in Domains)
            {
                foreach (DirectoryObject entry in domain.Objects)
                {
                    if (string.Equals(entry.DistinguishedName, distinguishedName, StringComparison.OrdinalIgnoreCase))
                    {
                        return entry;
                    }
                }
            }

            return null;
        }

        /// <summary>Finds an object by its SID; null if there is none.</summary>
        public static DirectoryObject FindObject(SecurityIdentifier sid)
        {
            foreach (DirectoryDomain domain in Domains)
            {
                foreach (DirectoryObject entry in domain.Objects)
                {
                    if (sid.Equals(entry.Sid))
                    {
                        return entry;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Computes the constructed attribute tokenGroups of an account: the SIDs (binary) of its
        /// primary group and of every group it is a member of, directly or through other groups.
        /// </summary>
        public static List<object> TokenGroups(DirectoryObject account)
        {
            var groups = new List<DirectoryObject>();
            foreach (object primary in account.Get("primaryGroupID"))
            {
                var sid = new SecurityIdentifier(account.Sid.AccountDomainSid.Value + "-" + Convert.ToString(primary, CultureInfo.InvariantCulture));
                DirectoryObject group = FindObject(sid);
                if (group != null)
                {
                    groups.Add(group);
                }
            }

            var pending = new Queue<DirectoryObject>();
            pending.Enqueue(account);
            while (pending.Count > 0)
            {
                foreach (object dn in pending.Dequeue().Get("memberOf"))
                {
                    DirectoryObject group = FindObject((string)dn);
                    if (group != null && !groups.Contains(group))
                    {
                        groups.Add(group);
                        pending.Enqueue(group);
                    }
                }
            }

            return groups.ConvertAll(g => g.Get("objectSid")[0]);
        }

        private static List<DirectoryDomain> Load(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            var result = new List<DirectoryDomain>();
            foreach (XmlElement element in document.DocumentElement.SelectNodes("Domain"))
            {
                var domain = new DirectoryDomain
                {
                    DnsName = element.GetAttribute("dnsName"),
                    NetbiosName = element.GetAttribute("netbiosName"),
                    ForestName = element.GetAttribute("forest"),
                };
                domain.Root = Read(element, domain, new[] { "top", "domain", "domainDNS" }, "Domain-DNS", 0);
                domain.Root.Add("dc", domain.DnsName.Split('.')[0]);
                foreach (XmlElement child in element.SelectNodes("*"))
                {
                    switch (child.LocalName)
                    {
                        case "User":
                            Read(child, domain, new[] { "top", "person", "organizationalPerson", "user" }, "Person", 0x30000000);
                            break;
                        case "Computer":
                            Read(child, domain, new[] { "top", "person", "organizationalPerson", "user", "computer" }, "Computer", 0x30000001);
                            break;
                        case "Group":
                            Read(child, domain, new[] { "top", "group" }, "Group", 0x10000000);
                            break;
                    }
                }

                result.Add(domain);
            }

            return result;
        }

        /// <summary>
        /// Reads one object: its XML attributes and child elements are its LDAP attributes; the
        /// class, category, account type and naming attributes are added as a directory adds them.
        /// </summary>
        private static DirectoryObject Read(XmlElement element, DirectoryDomain domain, string[] classes, string category, int accountType)
        {
            var entry = new DirectoryObject(element.GetAttribute("distinguishedName"), domain);
            foreach (XmlAttribute attribute in element.Attributes)
            {
                switch (attribute.Name)
                {
                    case "password":
                        entry.Password = attribute.Value;
                        break;
                    case "dnsName":
                    case "netbiosName":
                    case "forest":
                        break;
                    default:
                        entry.Add(attribute.Name, Parse(attribute.Name, attribute.Value));
                        break;
                }
            }

            foreach (XmlElement value in element.SelectNodes("*[not(self::User or self::Computer or self::Group)]"))
            {
                entry.Add(value.LocalName, Parse(value.LocalName, value.InnerText));
            }

            foreach (string objectClass in classes)
            {
                entry.Add("objectClass", objectClass);
            }

            string domainDn = domain.Root == null ? entry.DistinguishedName : domain.Root.DistinguishedName;
            entry.Add("objectCategory", "CN=" + category + ",CN=Schema,CN=Configuration," + domainDn);
            if (accountType != 0)
            {
                entry.Add("sAMAccountType", accountType);
            }

            string rdn = entry.DistinguishedName.Split(',')[0];
            string name = rdn.Substring(rdn.IndexOf('=') + 1);
            if (accountType != 0)
            {
                entry.Add("cn", name);
            }

            entry.Add("name", name);
            domain.Objects.Add(entry);
            return entry;
        }

        private static object Parse(string name, string text)
        {
            switch (name)
            {
                case "objectSid":
                    var sid = new SecurityIdentifier(text);
                    var binary = new byte[sid.BinaryLength];
                    sid.GetBinaryForm(binary, 0);
                    return binary;
                case "primaryGroupID":
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case "lockoutTime":
                    return long.Parse(text, CultureInfo.InvariantCulture);
                default:
                    return text;
            }
        }
    }
}
