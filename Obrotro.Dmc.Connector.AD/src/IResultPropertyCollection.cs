/*
 * The attributes of one search result, looked up by name. Each indexer read returns that
 * attribute's values, and Contains tests whether a name is present.
 */
using System.Collections;

namespace Obrotro.Dmc.Connector
{
    public interface IResultPropertyCollection
    {
        ICollection PropertyNames
        {
            get;
        }

        ICollection Values
        {
            get;
        }

        IResultPropertyValueCollection this[string name]
        {
            get;
        }

        bool Contains(string propertyName);
    }
}
