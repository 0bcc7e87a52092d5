using System.Collections.ObjectModel;
using System.Linq;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Dedicated class to keep all extensions for webservice project
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Converts an ordered enumerable of a certain type to Collection of that type
        /// </summary>
        /// <typeparam name="T">Type of the items</typeparam>
        /// <param name="items">Collection containing the items</param>
        /// <returns>Collection of items</returns>
        internal static Collection<T> ToCollection<T>(this IOrderedEnumerable<T> items)
        {
            // Items are copied in the order the enumerable yields, so the sorting done by the
            // caller is kept; an empty input gives an empty collection.
            Collection<T> collectionItems = new Collection<T>();

            foreach (T item in items)
            {
                collectionItems.Add(item);
            }

            return collectionItems;
        }
    }
}
