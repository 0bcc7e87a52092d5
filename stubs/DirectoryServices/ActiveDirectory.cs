// Stands in for System.DirectoryServices.ActiveDirectory (Domain, Forest, DirectoryContext), which
// Mono does not implement: domain and forest discovery over the directory data (DirectoryData).
// This machine, and the security context it runs in, belong to the data file's first domain.
// Only the members the AD connector uses are declared.
using System.Collections;
using System.Linq;

namespace System.DirectoryServices.ActiveDirectory
{
    /// <summary>
    /// What the name of a directory context stands for.
    /// </summary>
    public enum DirectoryContextType
    {
        Domain = 0,
        Forest = 1,
        DirectoryServer = 2,
        ConfigurationSet = 3,
        ApplicationPartition = 4,
    }

    /// <summary>
    /// Names the domain, forest or server to work with.
    /// </summary>
    public class DirectoryContext
    {
        public DirectoryContext(DirectoryContextType contextType, string name)
        {
            this.ContextType = contextType;
            this.Name = name;
        }

        public DirectoryContextType ContextType { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The named domain, forest or server does not exist or cannot be contacted.
    /// </summary>
    public class ActiveDirectoryObjectNotFoundException : Exception
    {
        public ActiveDirectoryObjectNotFoundException(string message, Type type, string name)
            : base(message)
        {
            this.Type = type;
            this.Name = name;
        }

        public Type Type { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// A domain.
    /// </summary>
    public class Domain
    {
        private readonly DirectoryDomain domain;

        private Domain(DirectoryDomain domain)
        {
            this.domain = domain;
        }

        /// <summary>Gets the DNS name.</summary>
        public string Name
        {
            get { return this.domain.DnsName; }
        }

        /// <summary>Gets the domain's forest.</summary>
        public Forest Forest
        {
            get { return new Forest(this.domain.ForestName); }
        }

        /// <summary>Gets the domain of the current security context.</summary>
        public static Domain GetCurrentDomain()
        {
            return new Domain(DirectoryData.Domains[0]);
        }

        /// <summary>Gets the domain this computer is joined to.</summary>
        public static Domain GetComputerDomain()
        {
            return new Domain(DirectoryData.Domains[0]);
        }

        /// <summary>Gets the domain a context names by its DNS or NetBIOS name.</summary>
        /// <exception cref="ActiveDirectoryObjectNotFoundException">No such domain.</exception>
        public static Domain GetDomain(DirectoryContext context)
        {
            if (context.ContextType != DirectoryContextType.Domain && context.ContextType != DirectoryContextType.DirectoryServer)
            {
                throw new ArgumentException("The context type must be Domain or DirectoryServer.", "context");
            }

            DirectoryDomain found = DirectoryData.FindDomain(context.Name);
            if (found == null)
            {
                throw new ActiveDirectoryObjectNotFoundException("The specified domain does not exist or cannot be contacted.", typeof(Domain), context.Name);
            }

            return new Domain(found);
        }

        /// <summary>Gets the directory entry of the domain's own object.</summary>
        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry("LDAP://" + this.domain.DnsName + "/" + this.domain.Root.DistinguishedName);
        }

        /// <summary>Creates the domains of a forest.</summary>
        internal static DomainCollection InForest(string forestName)
        {
            return new DomainCollection(DirectoryData.Domains
                .Where(d => string.Equals(d.ForestName, forestName, StringComparison.OrdinalIgnoreCase))
                .Select(d => new Domain(d)));
        }
    }

    /// <summary>
    /// A forest.
    /// </summary>
    public class Forest
    {
        internal Forest(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        /// <summary>Gets the domains of the forest.</summary>
        public DomainCollection Domains
        {
            get { return Domain.InForest(this.Name); }
        }
    }

    /// <summary>
    /// The domains of a forest.
    /// </summary>
    public class DomainCollection : ReadOnlyCollectionBase
    {
        internal DomainCollection(IEnumerable domains)
        {
            foreach (Domain domain in domains)
            {
                this.InnerList.Add(domain);
            }
        }

        public Domain this[int index]
        {
            get { return (Domain)this.InnerList[index]; }
        }
    }
}
