/*
 * Adapts a ResultPropertyValueCollection to IResultPropertyValueCollection. Indexing, Count,
 * copying and enumeration are all passed to the wrapped collection, and no values are held here.
 */
using System;
using System.Collections;
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    public class ResultPropertyValueCollectionProxy : IResultPropertyValueCollection
    {
        private ResultPropertyValueCollection wrapped;

        public ResultPropertyValueCollectionProxy(ResultPropertyValueCollection wrapped)
        {
            this.wrapped = wrapped;
        }
        public object this[int index]
        {
            get { return wrapped[index]; }
        }
        #region ICollection Members

        /// <summary>
        /// The cast calls the ICollection form of CopyTo, which takes a general Array and a start
        /// index.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            ((ICollection)wrapped).CopyTo(array, index);
        }

        public int Count
        {
            get { return wrapped.Count; }
        }

        /// <summary>
        /// IsSynchronized and SyncRoot are reached through the ICollection interface of the wrapped
        /// collection, so both report its own settings.
        /// </summary>
        public bool IsSynchronized
        {
            get { return ((ICollection)wrapped).IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return ((ICollection)wrapped).SyncRoot; }
        }

        #endregion
        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return wrapped.GetEnumerator();
        }

        #endregion
    }
}
