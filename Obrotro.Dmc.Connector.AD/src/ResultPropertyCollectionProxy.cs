/*
 * Adapts a System.DirectoryServices ResultPropertyCollection to IResultPropertyCollection by
 * passing each member through to the wrapped instance.
 */
using System;
using System.Collections;
using System.DirectoryServices;

namespace Obrotro.Dmc.Connector
{
    public class ResultPropertyCollectionProxy : IResultPropertyCollection
    {
        private ResultPropertyCollection wrapped;
        public ResultPropertyCollectionProxy(ResultPropertyCollection wrapped)
        {
            this.wrapped = wrapped;
        }

        public ICollection PropertyNames
        {
            get { return wrapped.PropertyNames; }
        }

        public ICollection Values
        {
            get { return wrapped.Values; }
        }

        public IResultPropertyValueCollection this[string name]
        {
            // A new proxy is built on every read, so two reads of the same name return different
            // proxy objects.
            get { return new ResultPropertyValueCollectionProxy(wrapped[name]); }
        }
        public bool Contains(string propertyName)
        {
            return wrapped.Contains(propertyName);
        }
    }
}
