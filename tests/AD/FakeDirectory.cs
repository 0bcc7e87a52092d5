namespace Obrotro.Dmc.Tests.AD
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.DirectoryServices;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;

    /// <summary>
    /// A directory searcher the tests hand to the AD connector. It records each search (filter,
    /// size limit, sort and attributes to load as they stood when the search ran) and answers with
    /// the entries the test's handler gives for the filter.
    /// </summary>
    internal sealed class FakeSearcher : IDirectorySearcher
    {
        private readonly StringCollection propertiesToLoad = new StringCollection();

        public FakeSearcher()
        {
            this.Sort = new SortOption();
            this.Searches = new List<Search>();
            this.Answer = filter => new FakeEntry[0];
        }

        public Func<string, IEnumerable<FakeEntry>> Answer { get; set; }

        public List<Search> Searches { get; private set; }

        public SortOption Sort { get; set; }

        public int SizeLimit { get; set; }

        public StringCollection PropertiesToLoad
        {
            get { return this.propertiesToLoad; }
        }

        public string Filter { get; set; }

        public IEnumerable<string> Filters
        {
            get { return this.Searches.Select(s => s.Filter); }
        }

        public ISearchResult FindOne()
        {
            return this.Run().FirstOrDefault();
        }

        public ISearchResultCollection FindAll()
        {
            return new Results(this.Run());
        }

        public void Dispose()
        {
        }

        private List<FakeEntry> Run()
        {
            this.Searches.Add(new Search
            {
                Filter = this.Filter,
                SizeLimit = this.SizeLimit,
                SortBy = this.Sort.PropertyName,
                Load = this.propertiesToLoad.Cast<string>().ToArray(),
            });
            return this.Answer(this.Filter).ToList();
        }

        internal sealed class Search
        {
            public string Filter;
            public int SizeLimit;
            public string SortBy;
            public string[] Load;
        }

        private sealed class Results : ISearchResultCollection
        {
            private readonly List<FakeEntry> entries;

            public Results(List<FakeEntry> entries)
            {
                this.entries = entries;
            }

            public int Count
            {
                get { return this.entries.Count; }
            }

            public ISearchResult this[int index]
            {
                get { return this.entries[index]; }
            }

            public IEnumerator GetEnumerator()
            {
                return this.entries.GetEnumerator();
            }

            public void Dispose()
            {
            }
        }
    }

    /// <summary>
    /// One directory entry as a search returns it: its path and attribute values.
    /// </summary>
    internal sealed class FakeEntry : ISearchResult, IResultPropertyCollection
    {
        private readonly Dictionary<string, object[]> attributes = new Dictionary<string, object[]>(StringComparer.OrdinalIgnoreCase);

        public FakeEntry(string path)
        {
            this.Path = path;
        }

        public string Path { get; private set; }

        public IResultPropertyCollection Properties
        {
            get { return this; }
        }

        public ICollection PropertyNames
        {
            get { return this.attributes.Keys; }
        }

        public ICollection Values
        {
            get { return this.attributes.Values; }
        }

        public IResultPropertyValueCollection this[string name]
        {
            get
            {
                object[] values;
                return new ValueList(this.attributes.TryGetValue(name, out values) ? values : new object[0]);
            }
        }

        public FakeEntry With(string name, params object[] values)
        {
            this.attributes[name] = values;
            return this;
        }

        public bool Contains(string propertyName)
        {
            return this.attributes.ContainsKey(propertyName);
        }

        private sealed class ValueList : ArrayList, IResultPropertyValueCollection
        {
            public ValueList(object[] values)
                : base(values)
            {
            }
        }
    }

    /// <summary>
    /// A domain where no Windows identity can be built for a user, as on a pre-2003 domain: each
    /// request is counted and fails.
    /// </summary>
    internal sealed class FakeIdentities : IWindowsIdentityFactory
    {
        public int Calls { get; private set; }

        public IWindowsIdentity CreateWindowsIdentity(string userPrincipalName)
        {
            this.Calls++;
            throw new UnauthorizedAccessException("No identity for " + userPrincipalName);
        }
    }

    /// <summary>
    /// Builds an AD connector over fake searchers. Its constructors discover the domain through
    /// System.DirectoryServices.ActiveDirectory.Domain, which has no seam, so the connector is made
    /// without them and given the state they would set: one searcher for the given domain and a
    /// global searcher for everything else.
    /// </summary>
    internal static class FakeDirectory
    {
        public static ADConnector Connect(string domainSid, FakeSearcher domainSearcher, FakeSearcher globalSearcher)
        {
            var connector = (ADConnector)FormatterServices.GetUninitializedObject(typeof(ADConnector));
            Set(connector, "impersonator", new NoImpersonation());
            Set(connector, "lockObject", new object());
            Set(connector, "location", new ConnectorAddress(new Uri("corp.test", UriKind.Relative)));
            Set(connector, "globalSearcher", globalSearcher);
            Set(connector, "domainSearchers", new Dictionary<SecurityIdentifier, IDirectorySearcher>
            {
                { new SecurityIdentifier(domainSid), domainSearcher },
            });
            return connector;
        }

        private static void Set(ADConnector connector, string field, object value)
        {
            typeof(ADConnector).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(connector, value);
        }

        private sealed class NoImpersonation : IUserImpersonator
        {
            public WindowsIdentity User
            {
                get { return null; }
            }

            public IDisposable CreateContext()
            {
                return new Context();
            }

            private sealed class Context : IDisposable
            {
                public void Dispose()
                {
                }
            }
        }
    }
}
