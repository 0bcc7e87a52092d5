/*
 * The values of one attribute, which can be enumerated or read by index.
 */
using System.Collections;

namespace Obrotro.Dmc.Connector
{
    public interface IResultPropertyValueCollection : ICollection, IEnumerable
    {
        object this[int index]
        {
            get;
        }
    }
}
