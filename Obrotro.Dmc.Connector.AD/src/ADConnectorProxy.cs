using System.Collections.Specialized;
using System;
using System.Collections;
using System.DirectoryServices;
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// DirectorySearcherProxy is a wrapper class for a DirectorySearcher object 
    /// which allows for the creation (and subsequent testing) of different LDAP
    /// searches that are relative to a parent search path.
    /// 
    /// For use with System.DirectoryServices. 
    /// </summary>
    public class DirectorySearcherProxy : IDirectorySearcher
    {
        private DirectorySearcher wrapped;

        /// <summary>
        /// Only a DirectoryEntryProxy is accepted. Any other IDirectoryEntry, such as a test fake,
        /// throws InvalidCastException, and null throws NullReferenceException, so tests must
        /// replace the searcher as well.
        /// </summary>
        public DirectorySearcherProxy(IDirectoryEntry dirEntry)
        {
            DirectoryEntry dirEntry2 = (DirectoryEntry)((DirectoryEntryProxy)dirEntry);
            wrapped = new DirectorySearcher(dirEntry2);
        }

        public ISearchResult FindOne()
        {
            SearchResult result = wrapped.FindOne();

            // DirectorySearcher.FindOne returns null when nothing matches; the null is passed
            // through rather than wrapped.
            if (result == null)
            {
                return null;
            }

            return new SearchResultProxy(result);
        }

        public ISearchResultCollection FindAll()
        {
            // The returned collection holds unmanaged search resources; the caller must dispose
            // it.
            return new SearchResultCollectionProxy(wrapped.FindAll());
        }

        public int SizeLimit
        {
            get
            {
                return wrapped.SizeLimit;
            }
            set
            {
                wrapped.SizeLimit = value;
            }
        }

        public SortOption Sort
        {
            get
            {
                return wrapped.Sort;
            }
            set
            {
                wrapped.Sort = value;
            }
        }

        public StringCollection PropertiesToLoad
        {
            get
            {
                // Returns the searcher's live collection; entries added here affect every later
                // search.
                return wrapped.PropertiesToLoad;
            }
        }

        public string Filter
        {
            get
            {
                return wrapped.Filter;
            }
            set
            {
                wrapped.Filter = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                wrapped.Dispose();
            }
        }
    }


    /// <summary>
    /// ISearchResultCollection is an interface for System.DirectoryServices.SearchResultCollection. 
    /// The interface is used to support unit test. 
    /// </summary>
    public interface ISearchResultCollection : IEnumerable, IDisposable
    {
        int Count { get; }
        ISearchResult this[int index] { get; }
    }

    public class SearchResultCollectionProxy : ISearchResultCollection
    {
        private SearchResultCollection wrapped;

        public SearchResultCollectionProxy(SearchResultCollection wrapped)
        {
            this.wrapped = wrapped;
        }

        public int Count
        {
            get { return wrapped.Count; }
        }

        public ISearchResult this[int index]
        {
            // Each access builds a new proxy, so two reads of one index give different objects.
            get { return new SearchResultProxy(wrapped[index]); }
        }

        public IEnumerator GetEnumerator()
        {
            // Lazy: results are wrapped one at a time as the caller enumerates.
            foreach (SearchResult result in wrapped)
            {
                yield return new SearchResultProxy(result);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                wrapped.Dispose();
            }
        }
    }

    /// <summary>
    /// IWindowsIdentity is an interface for System.Security.Principal.WindowsIdentity. 
    /// The interface is used to support unit test. 
    /// </summary>
    public interface IWindowsIdentity : IDisposable
    {
        IdentityReferenceCollection Groups { get; }
    }

    /// <summary>
    /// WindowsIdentityProxy is a proxy class for System.Security.Principal.WindowsIdentity 
    /// which provides support for unit tests by implementing an interface
    /// (IWindowsIdentity) to which one can then code, as opposed to the native
    /// implementation of System.Security.Principal.WindowsIdentity.
    /// </summary>
    public class WindowsIdentityProxy : IWindowsIdentity
    {
        private WindowsIdentity wrapped;

        /// <summary>
        /// WindowsIdentity builds the identity from a UPN through a Kerberos logon; it throws if
        /// the name cannot be resolved.
        /// </summary>
        public WindowsIdentityProxy(string userPrincipalName)
        {
            wrapped = new WindowsIdentity(userPrincipalName);
        }

        /// <summary>
        /// Entries are SecurityIdentifier values, not names; translate to NTAccount for readable
        /// group names.
        /// </summary>
        public IdentityReferenceCollection Groups
        {
            get
            {
                return wrapped.Groups;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                wrapped.Dispose();
            }
        }
    }
}
