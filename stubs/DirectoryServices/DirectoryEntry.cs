// Stands in for System.DirectoryServices.DirectoryEntry and its property collections: an object
// of the directory data (DirectoryData) named by an ADsPath such as LDAP://lab.local,
// GC://lab.local or LDAP://lab.local/CN=Alice Martin,OU=Staff,DC=lab,DC=local. As in the framework
// the path is bound when the properties are first read; RefreshCache loads named attributes,
// including the constructed tokenGroups. Only the members the AD connector uses are declared.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    /// <summary>
    /// How a directory entry binds; kept as given (the data needs no authentication).
    /// </summary>
    [Flags]
    public enum AuthenticationTypes
    {
        None = 0,
        Secure = 1,
        Encryption = 2,
        Signing = 0x200,
        Sealing = 0x400,
    }

    /// <summary>
    /// One directory object, or the root of a domain or forest to search from.
    /// </summary>
    public class DirectoryEntry : IDisposable
    {
        private PropertyCollection properties;

        public DirectoryEntry()
            : this(string.Empty)
        {
        }

        public DirectoryEntry(string path)
        {
            this.Path = path;
        }

        public AuthenticationTypes AuthenticationType { get; set; } = AuthenticationTypes.Secure;

        public string Path { get; set; }

        /// <summary>
        /// Gets the entry's attributes, loading them all on first use.
        /// </summary>
        public PropertyCollection Properties
        {
            get
            {
                if (this.properties == null)
                {
                    this.properties = new PropertyCollection();
                    DirectoryObject entry = this.Bind();
                    foreach (string name in entry.AttributeNames)
                    {
                        this.properties.Load(name, entry.Get(name));
                    }
                }

                return this.properties;
            }
        }

        /// <summary>
        /// Loads the named attributes into the property cache, constructed ones included.
        /// </summary>
        public void RefreshCache(string[] propertyNames)
        {
            DirectoryObject entry = this.Bind();
            if (this.properties == null)
            {
                this.properties = new PropertyCollection();
            }

            foreach (string name in propertyNames)
            {
                this.properties.Load(name, string.Equals(name, "tokenGroups", StringComparison.OrdinalIgnoreCase) ? DirectoryData.TokenGroups(entry) : entry.Get(name));
            }
        }

        public void Dispose()
        {
        }

        /// <summary>Gets the scheme of the path (LDAP or GC).</summary>
        internal string Scheme
        {
            get { return this.Split()[0]; }
        }

        /// <summary>Gets the server part of the path, or an empty string.</summary>
        internal string Server
        {
            get { return this.Split()[1]; }
        }

        /// <summary>
        /// Gets the domains searched from this entry: the forest of the named domain for a global
        /// catalog path, else the domain holding the entry.
        /// </summary>
        internal IEnumerable<DirectoryDomain> Domains
        {
            get
            {
                DirectoryObject entry = this.Bind();
                if (!string.Equals(this.Scheme, "GC", StringComparison.OrdinalIgnoreCase))
                {
                    return new[] { entry.Domain };
                }

                return DirectoryData.Domains.Where(d => string.Equals(d.ForestName, entry.Domain.ForestName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Finds the object the path names.
        /// </summary>
        /// <exception cref="COMException">The domain or the object does not exist.</exception>
        internal DirectoryObject Bind()
        {
            string[] parts = this.Split();
            DirectoryObject entry;
            if (parts[2].Length > 0)
            {
                entry = DirectoryData.FindObject(parts[2]);
            }
            else
            {
                DirectoryDomain domain = parts[1].Length > 0 ? DirectoryData.FindDomain(parts[1]) : DirectoryData.Domains[0];
                if (domain == null)
                {
                    throw new COMException("The specified domain either does not exist or could not be contacted.", unchecked((int)0x8007054B));
                }

                entry = domain.Root;
            }

            if (entry == null)
            {
                throw new DirectoryServicesCOMException("There is no such object on the server.", unchecked((int)0x80072030));
            }

            return entry;
        }

        /// <summary>
        /// Splits the path into scheme, server and distinguished name, e.g. "LDAP://lab.local/CN=x,DC=lab"
        /// gives LDAP, lab.local and CN=x,DC=lab; "LDAP://DC=lab,DC=local" has no server.
        /// </summary>
        private string[] Split()
        {
            string path = this.Path ?? string.Empty;
            int scheme = path.IndexOf("://", StringComparison.Ordinal);
            string rest = scheme < 0 ? path : path.Substring(scheme + 3);
            string server = string.Empty;
            int slash = rest.IndexOf('/');
            int equals = rest.IndexOf('=');
            if (slash >= 0 && (equals < 0 || slash < equals))
            {
                server = rest.Substring(0, slash);
                rest = rest.Substring(slash + 1);
            }
            else if (equals < 0)
            {
                server = rest;
                rest = string.Empty;
            }

            return new[] { scheme < 0 ? "LDAP" : path.Substring(0, scheme), server, rest };
        }
    }

    /// <summary>
    /// The attributes of a directory entry by name.
    /// </summary>
    public class PropertyCollection
    {
        private readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Gets the values of an attribute (an empty collection if it has none).</summary>
        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                PropertyValueCollection found;
                return this.values.TryGetValue(propertyName, out found) ? found : new PropertyValueCollection(new object[0]);
            }
        }

        internal void Load(string name, IList<object> loaded)
        {
            this.values[name] = new PropertyValueCollection(loaded);
        }
    }

    /// <summary>
    /// The values of one attribute of a directory entry.
    /// </summary>
    public class PropertyValueCollection : CollectionBase
    {
        internal PropertyValueCollection(IEnumerable<object> loaded)
        {
            foreach (object value in loaded)
            {
                this.InnerList.Add(value);
            }
        }

        /// <summary>Gets the value: null without values, the value alone, or an array of them.</summary>
        public object Value
        {
            get
            {
                switch (this.Count)
                {
                    case 0:
                        return null;
                    case 1:
                        return this.InnerList[0];
                    default:
                        return this.InnerList.ToArray();
                }
            }
        }
    }
}
