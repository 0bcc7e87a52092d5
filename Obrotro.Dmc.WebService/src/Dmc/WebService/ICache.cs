/*
 * Declares a generic keyed cache whose TryGetValue returns TValue directly, with no success flag.
 */
namespace Obrotro.Dmc.WebService
{
    public interface ICache<TKey, TValue>
    {
        bool Contains(TKey key);

        TValue TryGetValue(TKey key);

        void Add(TKey key, TValue value);

        void Remove(TKey key);
    }
}
