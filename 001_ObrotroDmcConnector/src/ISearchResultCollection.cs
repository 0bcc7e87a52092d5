using System;
using System.Collections;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Search results that must be disposed once they have been read.
    /// </summary>
    public interface ISearchResultCollection : IEnumerable, IDisposable
    {
        int Count
        {
            get;
        }

        ISearchResult this[int index]
        {
            get;
        }
    }
}
