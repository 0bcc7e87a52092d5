using Obrotro.Dmc.Common.Utilities;
using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Implementation of ICache that uses a dictionary for data storage.
    /// This cache has limited memory depending on the constant defined below.
    /// Thread level synchronization is hadnled within this service.
    /// </summary>
    public class DictionaryCache : ICache<String, CacheMachineData>
    {
        /// <summary>
        /// Maximum number of entries; adding one more entry evicts the oldest one.
        /// </summary>
        private const int cacheCapacity = 10;
        private Dictionary<String, CacheMachineData> dictionary;
        /// <summary>
        /// Keeps keys in insertion order; the first element is the one evicted next.
        /// </summary>
        private List<string> keyList;
        /// <summary>
        /// A private lock object guards both collections so they stay in step.
        /// </summary>
        private readonly object cacheLock = new object();

        public DictionaryCache()
        {
            keyList = new List<string>();
            dictionary = new Dictionary<String, CacheMachineData>();
        }

        /// <summary>
        /// Returns true if the key exists in the cache
        /// </summary>
        /// <param name="key">The key</param>
        public bool Contains(String key)
        {
            lock (cacheLock)
            {
                return dictionary.ContainsKey(key);
            }
        }

        /// <summary>
        /// Returns the value in the cache for the key.
        /// Return null if key doesnot exists
        /// </summary>
        /// <param name="key">The key</param>
        public CacheMachineData TryGetValue(String key)
        {
            CacheMachineData outValue;
            lock (cacheLock)
            {
                // A missing key leaves outValue at its default value, which is null for a
                // reference type.
                dictionary.TryGetValue(key, out outValue);
            }
            return outValue;
        }
        /// <summary>
        /// Adds a value to the cache for the given key
        /// </summary>
        /// <param name="key">The key</param>
        /// <param name="value">The value</param>
        public void Add(String key, CacheMachineData value)
        {
            lock (cacheLock)
            {
                // Eviction is checked before the key is replaced, so re-adding an existing key
                // while full still evicts the oldest entry.
                if (dictionary.Count >= cacheCapacity)
                    Deallocate();
                // Removing first lets Add overwrite an existing key instead of throwing on a
                // duplicate.
                dictionary.Remove(key);
                dictionary.Add(key, value);
                // Moves the key to the end of the order, so an updated entry counts as the newest.
                keyList.Remove(key);
                keyList.Add(key);
            }
        }

        /// <summary>
        /// Removes the the value in the cache for the key.
        /// The key and value should have been added by prior call to the add method.
        /// </summary>
        /// <param name="key">The key</param>
        public void Remove(String key)
        {
            lock (cacheLock)
            {
                // Removing a key that is absent does nothing in either collection.
                dictionary.Remove(key);
                keyList.Remove(key);
            }
        }

        /// <summary>
        /// This method is called when the size goes out of allocation.
        /// Currently deallocates the first one added.
        /// </summary>
        private void Deallocate()
        {
            // Called while Add holds the lock; the lock is re-entrant, so calling Remove here does
            // not deadlock.
            Remove(keyList[0]);
        }

    }
}
