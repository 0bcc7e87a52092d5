using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A dictionary that may be used from several threads at once, and that disposes its values
    /// on request.
    /// </summary>
    /// <typeparam name="TKey">The key type.</typeparam>
    /// <typeparam name="TValue">The value type.</typeparam>
    public class SafeCache<TKey, TValue>
    {
        private readonly object cacheLock = new object();
        private readonly Dictionary<TKey, TValue> store = new Dictionary<TKey, TValue>();

        /// <summary>
        /// Adds a value; throws <see cref="ArgumentException"/> when the key is already present.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void Add(TKey key, TValue value)
        {
            lock (this.cacheLock)
            {
                this.store.Add(key, value);
            }
        }

        /// <summary>
        /// Gets the value stored under a key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value found, or the default value.</param>
        /// <returns>True if the key was found.</returns>
        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (this.cacheLock)
            {
                return this.store.TryGetValue(key, out value);
            }
        }

        /// <summary>
        /// Removes the value stored under a key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>True if the key was found and removed.</returns>
        public bool Remove(TKey key)
        {
            lock (this.cacheLock)
            {
                return this.store.Remove(key);
            }
        }

        /// <summary>
        /// Disposes every disposable value and empties the cache.
        /// </summary>
        public void DisposeAll()
        {
            lock (this.cacheLock)
            {
                foreach (TValue value in this.store.Values)
                {
                    IDisposable disposable = value as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }

                this.store.Clear();
            }
        }
    }
}
