/*
 * Caches the outcome of a WinRM query for each address and query pair, so callers within a refresh
 * window share one remote fetch. Get returns or creates the shared instance from a static
 * dictionary, while Find only looks one up. ExecuteQuery lets one caller at a time run the
 * supplied invoker when the stored outcome is older than the window, and otherwise replays the
 * stored list or exception. InvalidateCache makes the next ExecuteQuery fetch again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector {
    public class WinRMQueryThrottle {
        public delegate List<string> WinRMQueryInvoker(string query, string wqlUri);

        private static readonly object winRMThrottlerInstanceLock = new object();
        private static Dictionary<string, WinRMQueryThrottle> winRMThrottlerInstances = new Dictionary<string, WinRMQueryThrottle>();

        /// <summary>
        /// Default window of five seconds, shared by every instance; a refreshTimeoutInSec argument
        /// to ExecuteQuery overrides it for that call.
        /// </summary>
        private static TimeSpan refreshInterval = new TimeSpan(0, 0, 5);

        private readonly object fetchLock = new object();

        private DateTime lastFetchedTime = DateTime.MinValue;

        private List<string> result;
        private Exception error;

        public static WinRMQueryThrottle Get(string address, string query) {
            // Both parts are upper-cased, so lookups ignore case: "host1" and "select x" give the
            // key "HOST1:SELECT X".
            string key = address.ToUpperInvariant() + ":" + query.ToUpperInvariant();
            WinRMQueryThrottle throttlerInstance;

            lock (winRMThrottlerInstanceLock) {
                if (!winRMThrottlerInstances.TryGetValue(key, out throttlerInstance)) {
                    throttlerInstance = new WinRMQueryThrottle();
                    winRMThrottlerInstances.Add(key, throttlerInstance);
                }
            }

            return throttlerInstance;
        }

        public static WinRMQueryThrottle Find(string address, string query) {
            string key = address.ToUpperInvariant() + ":" + query.ToUpperInvariant();
            WinRMQueryThrottle throttlerInstance;

            lock (winRMThrottlerInstanceLock) {
                winRMThrottlerInstances.TryGetValue(key, out throttlerInstance);
            }
            return throttlerInstance;
        }

        private WinRMQueryThrottle() {
        }

        public static void DisableCaching() {
            refreshInterval = new TimeSpan(0, 0, 0);
        }

        public List<string> ExecuteQuery(string query, string wqlUri, int timeout, int? refreshTimeoutInSec, WinRMQueryInvoker invoker) {
            // The timeout is in milliseconds; a caller that cannot get the lock in time gets a
            // CommunicationException instead of waiting.
            if (!Monitor.TryEnter(fetchLock, timeout)) {
                throw new CommunicationException("timed out", new TimeoutException());
            }

            try {
                TimeSpan timeSinceLastFetch = refreshTimeoutInSec.HasValue ? new TimeSpan(0, 0, refreshTimeoutInSec.Value) : refreshInterval;
                // With a 5-second window and a fetch 3 seconds ago, this is false and the stored
                // outcome is used. With a zero window, any elapsed time triggers a fetch.
                if (DateTime.UtcNow - lastFetchedTime > timeSinceLastFetch) {
                    try {
                        result = invoker(query, wqlUri);
                        error = null;
                        lastFetchedTime = DateTime.UtcNow;
                        return result;
                    } catch (ConnectorException e) {
                        // Unauthorized failures are not stored and lastFetchedTime stays
                        // unchanged, so the next call invokes again rather than replaying this
                        // error.
                        if (e.InnerException.GetType() != typeof(UnauthorizedAccessException)) {
                            error = e;
                            result = null;
                            lastFetchedTime = DateTime.UtcNow;
                        }
                        throw;
                    } catch (Exception e) {
                        error = e;
                        result = null;
                        lastFetchedTime = DateTime.UtcNow;
                        throw;
                    }
                }

                if (result != null) {
                    return result;
                }

                // A stored failure is rethrown to every caller until the window passes.
                if (error != null) {
                    throw error;
                }

                // Reached inside the window when neither a list nor an error is stored, for
                // example after the invoker returned null.
                throw new CommunicationException();
            } finally {
                Monitor.Exit(fetchLock);
            }
        }

        /// <summary>
        /// If the lock is not free within the timeout, the cache is left as it is. MinValue makes
        /// the next elapsed-time check exceed any window.
        /// </summary>
        internal void InvalidateCache(int timeout) {
            if (Monitor.TryEnter(fetchLock, timeout)) {
                lastFetchedTime = DateTime.MinValue;
                Monitor.Exit(fetchLock);
            }
        }
    }
}
