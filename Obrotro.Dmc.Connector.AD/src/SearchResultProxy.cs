/*
 * Adapts a DirectoryServices SearchResult to ISearchResult. Path is passed straight through, and
 * each Properties read wraps the result's properties in a new ResultPropertyCollectionProxy.
 */
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    public class SearchResultProxy : ISearchResult
    {
        private SearchResult wrapped;
        public SearchResultProxy(SearchResult wrapped)
        {
            this.wrapped = wrapped;
        }

        public string Path
        {
            get { return wrapped.Path; }
        }

        public IResultPropertyCollection Properties
        {
            get { return new ResultPropertyCollectionProxy(wrapped.Properties); }
        }
    }
}
