// Stands in for System.DirectoryServices.DirectorySearcher and its results: a subtree search of
// the directory data (DirectoryData) below the search root's object (the whole forest for a GC://
// root) with the LDAP filter, server-side sort, size limit and attributes to load; results carry
// their ADsPath and their attributes as the framework gives them (names in lower case, binary
// values such as objectSid as byte arrays). Only the members the AD connector uses are declared.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.DirectoryServices
{
    /// <summary>
    /// The attribute results are sorted on, ascending.
    /// </summary>
    public class SortOption
    {
        public string PropertyName { get; set; }
    }

    /// <summary>
    /// A directory error with the HRESULT the directory gives for it.
    /// </summary>
    public class DirectoryServicesCOMException : COMException
    {
        public DirectoryServicesCOMException()
        {
        }

        public DirectoryServicesCOMException(string message)
            : base(message)
        {
        }

        public DirectoryServicesCOMException(string message, Exception inner)
            : base(message, inner)
        {
        }

        internal DirectoryServicesCOMException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }

    /// <summary>
    /// Searches the directory below a root entry.
    /// </summary>
    public class DirectorySearcher : IDisposable
    {
        private readonly DirectoryEntry searchRoot;
        private readonly StringCollection propertiesToLoad = new StringCollection();
        private SortOption sort = new SortOption();
        private int sizeLimit;

        public DirectorySearcher(DirectoryEntry searchRoot)
        {
            this.searchRoot = searchRoot;
            this.Filter = "(objectClass=*)";
        }

        public string Filter { get; set; }

        public StringCollection PropertiesToLoad
        {
            get { return this.propertiesToLoad; }
        }

        /// <summary>Gets or sets the largest number of results; 0 means no limit.</summary>
        public int SizeLimit
        {
            get
            {
                return this.sizeLimit;
            }

            set
            {
                if (value < 0)
                {
                    throw new ArgumentException("The size limit cannot be negative.");
                }

                this.sizeLimit = value;
            }
        }

        public SortOption Sort
        {
            get
            {
                return this.sort;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                this.sort = value;
            }
        }

        /// <summary>Runs the search and returns the first result, or null.</summary>
        public SearchResult FindOne()
        {
            return this.Search(1).FirstOrDefault();
        }

        /// <summary>Runs the search.</summary>
        public SearchResultCollection FindAll()
        {
            return new SearchResultCollection(this.Search(this.sizeLimit));
        }

        public void Dispose()
        {
        }

        private List<SearchResult> Search(int limit)
        {
            LdapFilter filter = LdapFilter.Parse(this.Filter);
            DirectoryObject root = this.searchRoot.Bind();
            IEnumerable<DirectoryObject> found = this.searchRoot.Domains
                .SelectMany(d => d.Objects)
                .Where(o => (o.Domain != root.Domain || o.IsBelow(root.DistinguishedName)) && filter.Matches(o));
            if (!string.IsNullOrEmpty(this.sort.PropertyName))
            {
                // Objects without the attribute come last, as the directory sorts them.
                found = found.OrderBy(o => o.Get(this.sort.PropertyName).Count == 0)
                    .ThenBy(o => Convert.ToString(o.Get(this.sort.PropertyName).FirstOrDefault(), CultureInfo.InvariantCulture), StringComparer.CurrentCultureIgnoreCase);
            }

            if (limit > 0)
            {
                found = found.Take(limit);
            }

            string server = this.searchRoot.Server;
            string prefix = this.searchRoot.Scheme + "://" + (server.Length > 0 ? server + "/" : string.Empty);
            return found.Select(o => new SearchResult(prefix + o.DistinguishedName, o, this.propertiesToLoad.Cast<string>().ToList())).ToList();
        }
    }

    /// <summary>
    /// One search result: the object's ADsPath and the attributes loaded.
    /// </summary>
    public class SearchResult
    {
        private readonly ResultPropertyCollection properties = new ResultPropertyCollection();

        internal SearchResult(string path, DirectoryObject entry, IList<string> load)
        {
            this.Path = path;
            foreach (string name in load.Count > 0 ? load : entry.AttributeNames.ToList())
            {
                IList<object> values = entry.Get(name);
                if (values.Count > 0)
                {
                    this.properties.Add(name, values);
                }
            }

            this.properties.Add("adspath", new object[] { path });
        }

        public string Path { get; private set; }

        public ResultPropertyCollection Properties
        {
            get { return this.properties; }
        }
    }

    /// <summary>
    /// The results of a search.
    /// </summary>
    public class SearchResultCollection : IEnumerable, IDisposable
    {
        private readonly List<SearchResult> results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            this.results = results;
        }

        public int Count
        {
            get { return this.results.Count; }
        }

        public SearchResult this[int index]
        {
            get { return this.results[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.results.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The attributes of a search result, keyed by their lower-case names.
    /// </summary>
    public class ResultPropertyCollection : DictionaryBase
    {
        public ICollection PropertyNames
        {
            get { return this.Dictionary.Keys; }
        }

        public ICollection Values
        {
            get { return this.Dictionary.Values; }
        }

        /// <summary>Gets the values of an attribute (an empty collection if it was not returned).</summary>
        public ResultPropertyValueCollection this[string name]
        {
            get
            {
                string key = name.ToLowerInvariant();
                return this.Contains(key) ? (ResultPropertyValueCollection)this.Dictionary[key] : new ResultPropertyValueCollection(new object[0]);
            }
        }

        public bool Contains(string propertyName)
        {
            return this.Dictionary.Contains(propertyName.ToLowerInvariant());
        }

        internal void Add(string name, IEnumerable<object> values)
        {
            this.Dictionary[name.ToLowerInvariant()] = new ResultPropertyValueCollection(values);
        }
    }

    /// <summary>
    /// The values of one attribute of a search result.
    /// </summary>
    public class ResultPropertyValueCollection : ReadOnlyCollectionBase
    {
        internal ResultPropertyValueCollection(IEnumerable<object> values)
        {
            foreach (object value in values)
            {
                this.InnerList.Add(value);
            }
        }

        public object this[int index]
        {
            get { return this.InnerList[index]; }
        }
    }
}
