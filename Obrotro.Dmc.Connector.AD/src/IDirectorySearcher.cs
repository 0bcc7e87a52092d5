/*
 * Describes a directory search and is disposable. Callers set Filter, SizeLimit, Sort and the
 * PropertiesToLoad list, then run FindOne for a single hit or FindAll for all of them.
 */
using System;
using System.Collections.Specialized;
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    public interface IDirectorySearcher : IDisposable
    {
        ISearchResult FindOne();
        ISearchResultCollection FindAll();

        SortOption Sort
        {
            get;
            set;
        }

        int SizeLimit
        {
            get;
            set;
        }

        StringCollection PropertiesToLoad
        {
            get;
        }

        string Filter
        {
            get;
            set;
        }
    }
}
