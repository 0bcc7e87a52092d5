namespace Obrotro.Dmc.WebService.Discovery
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Principal;
    using System.Threading.Tasks;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Common.Utilities;
    using Obrotro.Dmc.Resources.Service;

    /// <summary>
    /// Discovers instances of DMC data source connections
    /// </summary>
    /// <typeparam name="T">Type of discovered items. Must implenment <see cref="IDiscoveryInfo"/></typeparam>
    public static class Discovery<T> where T : IDiscoveryInfo, new()
    {
        /// <summary>
        /// Relative to the process working directory, so the state file location moves if the host
        /// starts in a different directory.
        /// </summary>
        private const string ServiceStateDirectory = @"..\State";

        /// <summary>
        /// Guards the cache collection, the lookup dictionary and the XML file together, so a save
        /// never sees a half-updated list.
        /// </summary>
        private static readonly object CacheLock = new object();
        /// <summary>
        /// Holds the manually configured or previously discovered items; it is only replaced inside
        /// UpdateItemCache under CacheLock.
        /// </summary>
        private static Collection<T> CachedItems;
        private static Dictionary<string, T> CachedItemsByDiscoveryAddress;
        /// <summary>
        /// Read once per closed generic type in the static constructor, so changes to the
        /// configured addresses take effect only after a process restart.
        /// </summary>
        private static readonly ICollection<string> DiscoveryAddresses;

        /// <summary>
        /// Initializes static members of the <see cref="Discovery{T}"/> class.
        /// </summary>
        static Discovery()
        {
            // Order matters: the addresses must be known before the cache is loaded, because
            // loading prunes items whose address is no longer configured.
            DiscoveryAddresses = GetAutoDiscoveryAddresses();
            CachedItems = InitializeCache(DiscoveryAddresses);
            // ToDictionary throws on a duplicate DiscoveryAddress, which would fail the type
            // initializer and make every later use of Discovery<T> throw
            // TypeInitializationException.
            CachedItemsByDiscoveryAddress = CachedItems.ToDictionary(item => item.DiscoveryAddress);
        }

        /// <summary>
        /// Returns the cached items still backed by a configured address; with no addresses
        /// configured it returns every cached item unchanged.
        /// </summary>
        private static Collection<T> InitializeCache(ICollection<string> discoveryAddresses)
        {
            // ignore any exceptions while loading cached items
            Collection<T> loadedItems;
            // A missing, unreadable or malformed cache file must not stop the service from
            // starting, so any failure just leaves the cache empty.
            try
            {
                // load cached XML file
                loadedItems = LoadItems();
            }
            catch (Exception ex)
            {
                // log exception and use empty collection
                Log.TraceErr("Exception caught loading cached items: {0}", ex.ToString());
                loadedItems = new Collection<T>();
            }

            // With no auto-discovery addresses the cache is the only source of items, so nothing
            // is pruned and the file is left untouched.
            if (discoveryAddresses.Count == 0)
            {
                // no auto-discovery addresses configured
                return loadedItems;
            }

            // keep only the cached items whose discovery address is still configured
            Collection<T> initializedItems = new Collection<T>();
            foreach (T loadedItem in loadedItems)
            {
                // Exact, case-sensitive match: a configured address spelled "HostA" does not keep
                // a cached item stored as "hosta".
                if (discoveryAddresses.Contains(loadedItem.DiscoveryAddress))
                {
                    // this item still has an entry in the config file, so keep it
                    initializedItems.Add(loadedItem);
                }
            }

            // The file is rewritten only when something was pruned, which avoids a write on every
            // start.
            if (initializedItems.Count != loadedItems.Count)
            {
                // some cached items no longer have an entry in the auto-discovery addresses, resave the cache file
                Log.TraceMsg("Updating cached item details to remove old entries");
                try
                {
                    // A failed save is only logged; the in-memory cache is pruned either way, so
                    // the file may still hold the old entries until the next successful save.
                    SaveItems(initializedItems);
                }
                catch (Exception ex)
                {
                    // log exception
                    Log.TraceErr("Exception caught saving items: {0}", ex.ToString());
                }

            }

            return initializedItems;
        }

        /// <summary>
        /// Discovers all instances of connection strings
        /// </summary>
        /// <param name="userIdentity">
        /// The user Identity (to impersonate).
        /// </param>
        /// <param name="cache"> Cache to improve query performance </param>
        /// <param name="statuses"> DataSource status</param>
        /// <returns>
        /// Collection of discovered entities of type T
        /// </returns>
        public static Collection<T> GetItems(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            // If not Discovery address is configured ,then return the cache
            if (DiscoveryAddresses.Count == 0)
            {
                // If no discovery address is specified, load manually configured items from cache
                if (CachedItems.Count > 0)
                {
                    Log.TraceMsg("No auto-discovery addresses configured, using cached (manually configured) item details");
                    // The shared cache collection itself is returned, not a copy, so callers see
                    // later additions made by UpdateItemCache.
                    return CachedItems;
                }

                // No items found in either config or cache
                throw new ConfigurationException(ErrorMessages.AutoDiscoveryAddressNotConfigured);
            }

            // Discover items live throught the auto-discovery address
            Collection<T> discoveredItems = GetItemsHelper(userIdentity, cache, statuses);

            // Update cache file
            UpdateItemCache(discoveredItems);

            // The cache is updated with only the items that responded; cached items whose
            // addresses did not respond stay in the cache.
            return discoveredItems;
        }

        /// <summary>
        /// Discovers instances of Entites or DataSources
        /// </summary>
        /// <param name="userIdentity"> Impersonation</param>
        /// <param name="cache">Cache to improve query performance</param>
        /// <param name="statuses">DataSource status</param>
        /// <returns>List of entities (of type T - a sepecific data source type) </returns>
        private static Collection<T> GetItemsHelper(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            // Exception to be thrown in case no item is found
            Exception lastException = null;

            // List that would contain the Discovered entities
            Collection<T> items = new Collection<T>();

            // Local object used for the lock to avoid cyclomatic complexity 
            object syncObj = new object();

            // Add data source items (T items) to "items" Collection using Parallel processing
            Parallel.ForEach(
                DiscoveryAddresses,
                Address =>
                {
                    // Other exception types escape the delegate, and Parallel.ForEach then
                    // rethrows them wrapped in an AggregateException after the loop ends.
                    try
                    {
                        // Creates a Data Source item based on the type <T> specified and then searches for
                        // the DataSources in the specified autodiscovery address
                        T discoveredItem = GetItem(Address, userIdentity, cache, statuses);

                        // If an item was discovered add it to the list
                        if (discoveredItem != null)
                        {
                            // To allow only one thread to enter & execute the lock section at a time
                            lock (syncObj)
                            {
                                // Collection<T> is not thread-safe, so every Add from the parallel
                                // workers has to go through syncObj.
                                items.Add(discoveredItem);
                            }
                        }
                    }
                    catch (UnauthorizedAccessException unauthorized)
                    {
                        // store last exception, which will be thrown if we don't discover any items live or cached
                        lastException = unauthorized;
                    }
                    catch (DataSourceIncompatibleException incomp)
                    {
                        ErrorHandler.RecordEvent(incomp, null);
                        // Unauthorized takes priority: an incompatibility error never overwrites a
                        // stored access error, but an access error always overwrites an
                        // incompatibility error. The field is written without a lock, so when
                        // several workers fail the winner depends on timing.
                        if (lastException == null || lastException.GetType() != typeof(UnauthorizedAccessException))
                        {
                            lastException = incomp;
                        }
                    }
                });
            // Errors are surfaced only when no address produced an item at all. One success hides
            // every failure from the other addresses.
            if (items.Count == 0)
            {
                if (lastException != null)
                {
                    // throw same exception again if lastException is same as the Data Source Incompatible or UnauthorizedAccess exceptions
                    if (lastException.GetType() == typeof(DataSourceIncompatibleException) ||
                        lastException.GetType() == typeof(UnauthorizedAccessException))
                    {
                        // Rethrowing with "throw lastException" resets the stack trace to this
                        // line.
                        throw lastException;
                    }
                }
                throw new ConfigurationException(ErrorMessages.DiscoveryNoItemsFound);
            }

            return items;
        }

        /// <summary>
        /// Retrieves the data source based on the address and user identity passed in. If the address is cached,
        /// the cached details are used
        /// </summary>
        /// <param name="address">
        /// Name/address of the data source to find
        /// </param>
        /// <param name="userIdentity"> Impersonation </param>
        /// <param name="cache"> Cache to improve query performance </param>
        /// <param name="statuses"> DataSource status </param>
        /// <returns>
        /// The data source item if found
        /// </returns>
        private static T GetItem(string address, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            // If a discovered item already found
            T cachedItem;
            // An address that is already cached is refreshed from the stored item instead of being
            // discovered from scratch, and a failed refresh can still fall back to the cached
            // copy.
            if (CachedItemsByDiscoveryAddress.TryGetValue(address, out cachedItem))
            {
                return GetItemUsingCachedDetails(cachedItem, userIdentity, cache, statuses);
            }
            
            return GetItemUsingDiscoveryAddress(address, userIdentity, cache, statuses);
        }

        /// <summary>
        /// Returns the refreshed item, or the cached item when the refresh fails. It returns
        /// default(T) only for a communication failure, and it rethrows access and incompatibility
        /// failures.
        /// </summary>
        private static T GetItemUsingCachedDetails(T item, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            T discoveredItem = default(T);

            try
            {
                discoveredItem = (T)item.GetItem(userIdentity, cache, statuses);
            }
            catch (ConnectorException ce)
            {
                // Only the exact type is matched (GetType().Equals), so subclasses of these
                // exceptions fall through to the generic branch and return the stale cached item.
                if (ce.InnerException != null && ce.InnerException.GetType().Equals(typeof(UnauthorizedAccessException)))
                {
                    Log.TraceErr("UnauthorizedAccessException when initializing item: {0} ", ce.ToString());
                    throw ce.InnerException; //need to throw the exception to preserve error state at front end    
                }
                else if (ce.InnerException != null &&
                         ce.InnerException.GetType().Equals(typeof(DataSourceIncompatibleException)))
                {
                    Log.TraceErr("DataSourceIncompatibleException when initializing item: {0} ", ce.ToString());
                    throw ce.InnerException; //need to throw the exception to preserve error state at front end    
                }
                else if (ce.InnerException != null &&
                         ce.InnerException.GetType().Equals(typeof (CommunicationException)))
                {
                    Log.TraceErr("CommunicationException when initializing item: {0} ", ce.ToString());
                    // Clearing item drops the farm from this round's results instead of showing
                    // stale data for an unreachable farm.
                    item = default(T);
                }
                else
                {
                    Log.TraceErr("Exception when initializing item: {0} ", ce.ToString());
                }
            }
            catch (Exception e)
            {
                Log.TraceErr("Exception when initializing item: {0} ", e.ToString());
            }

            if (discoveredItem != null)
            {
                return discoveredItem;
            }

            // Fall back to the cached item
            return item;
        }

        private static T GetItemUsingDiscoveryAddress(string address, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses)
        {
            T discoveredItem;
            Log.TraceMsg("Discovering item from address '{0}'", address);

            try
            {
                // default(T) is non-null only when T is a value type; for a reference type such as
                // Farm a new instance is created. The same pattern appears in the helpers below.
                discoveredItem = default(T) != null ? default(T) : new T();
                discoveredItem.Initialize(address, userIdentity, cache, statuses);
            }
            catch (ConnectorException ce)
            {
                if (ce.InnerException != null &&
                    ce.InnerException.GetType().Equals(typeof(UnauthorizedAccessException)))
                {
                    Log.TraceErr("UnauthorizedAccessException when initializing item: {0} ", ce.ToString());

                    // Continue. Don't skip the entry in the information page becuase it might indicate that we are not authorized
                    Log.TraceMsg("Ignoring Address");
                    throw ce.InnerException; //need to throw the exception
                }

                if (ce.InnerException != null &&
                         ce.InnerException.GetType().Equals(typeof(DataSourceIncompatibleException)))
                {
                    Log.TraceErr("DataSourceIncompatibleException when initializing item: {0} ", ce.ToString());

                    // Continue. Don't skip the entry in the information page becuase it might indicate that it is a incompatible Data Source DLL
                    Log.TraceMsg("Ignoring Address");
                    throw ce.InnerException; //need to throw the exception                    
                }

                Log.TraceErr("Exception when initializing item: {0} ", ce.ToString());
                Log.TraceMsg("Ignoring Address");
                // Any other connector failure makes this address yield nothing; GetItemsHelper
                // treats null as "not discovered" and keeps looking at the other addresses.
                discoveredItem = default(T);
            }
            catch (Exception e)
            {
                Log.TraceErr("Exception while initializing: {0} ", e.ToString());

                // Log error and continue on
                Log.TraceMsg("Ignoring address");
                discoveredItem = default(T);
            }

            return discoveredItem;
        }

        private static ICollection<string> GetAutoDiscoveryAddresses()
        {
            // Read addresses from config file
            T sampleItem = default(T) != null ? default(T) : new T();
            string addressesAsString = sampleItem.AutoDiscoveryAddresses;
            // Commas and spaces are both separators, and empty entries are dropped. For example
            // "a, b,,c" gives a, b, c. An empty setting gives an empty list.
            string[] addresses = addressesAsString.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);

            ICollection<string> discoveryAddresses = new List<string>();
            foreach(string address in addresses)
            {
                // Duplicates are kept, so the same address is queried twice in parallel;
                // UpdateItemCache keeps only the first item of each DiscoveryAddress.
                discoveryAddresses.Add(address);
            }

            return discoveryAddresses;
        }

        private static void UpdateItemCache(Collection<T> discoveredItems)
        {
            // Lock to ensure that multiple threads don't try to read and write XML files for this type at the same time
            lock (CacheLock)
            {
                // Update Cache
                bool changed = false;
                // Items are matched by DiscoveryAddress only. IsEqual decides whether the matched
                // item needs replacing.
                T cachedItem;
                foreach (T discoveredItem in discoveredItems.GroupBy(item => item.DiscoveryAddress).Select(group => group.First()))
                {
                    if (CachedItemsByDiscoveryAddress.TryGetValue(discoveredItem.DiscoveryAddress, out cachedItem))
                    {
                        if (!cachedItem.IsEqual(discoveredItem))
                        {
                            // Cached item has changed: replace in cache
                            Log.TraceMsg("Updated item discovered, replacing cached item");
                            // A replaced item moves to the end of CachedItems, so the order in the
                            // cache file follows update order rather than configuration order.
                            CachedItems.Remove(cachedItem);
                            CachedItems.Add(discoveredItem);

                            changed = true;
                        }
                        else
                        {
                            // No significant change has occurred - ignore cached result
                            Log.TraceMsg("Unchanged item discovered");
                        }
                    }
                    else
                    {
                        // New item: add to cache
                        Log.TraceMsg("New item discovered");
                        CachedItems.Add(discoveredItem);
                        changed = true;
                    }
                }

                if (changed)
                {
                    Log.TraceMsg("Saving updated item cache");
                    try
                    {
                        // The file is written inside CacheLock, so concurrent discoveries of the
                        // same type serialize their saves.
                        SaveItems(CachedItems);
                    }
                    catch (Exception ex)
                    {
                        // log exception
                        Log.TraceErr("Exception caught saving items: {0}", ex.ToString());
                    }

                }

                // Update dictionary used for faster lookup
                CachedItemsByDiscoveryAddress = CachedItems.ToDictionary(item => item.DiscoveryAddress);
            }
        }

        /// <summary>
        /// Saves discovered Data Sources in an XML format
        /// </summary>
        /// <param name="items">
        /// Collection of Data Sources (of any type T) to save.
        /// </param>
        /// <exception cref="FileNotFoundException">
        /// Thrown if the service state store could not be found
        /// </exception>
        /// <exception cref="IOException">
        /// Thrown if file could not be opened
        /// </exception>
        /// <exception cref="System.Security.SecurityException">
        /// Thrown if exception occurs while writing to file
        /// </exception>
        /// <exception cref="Exception">
        /// Thrown for all other exceptions
        /// </exception>
        private static void SaveItems(Collection<T> items)
        {
            // Data Source specific save function: Note that the T type constrains the type of Collection which can be passed in
            T sampleItem = default(T) != null ? default(T) : new T();
            Log.TraceEntryExit("SaveItems called");
            // The file name comes from the item type, so each T has its own state file under the
            // state directory.
            string xmlFilePath = XmlHelper.GetXmlFilePath(Path.Combine(ServiceStateDirectory, sampleItem.CacheFileName));
            XmlHelper.WriteToXmlFile(items, xmlFilePath);
        }

        /// <summary>
        /// Loads cached data sources from a XML cache file and returns the data
        /// </summary>
        /// <returns>
        /// Collection of cached data sources loaded from XML cache file or empty collection if no file present
        /// </returns>
        /// <exception cref="FileNotFoundException">
        /// Thrown if XML cache file doesn't exist <see cref="IDiscoveryInfo.CacheFileName"/>
        /// </exception>
        /// <exception cref="InvalidDataException">
        /// Thrown if XML cache file is malformed
        /// </exception>
        /// <exception cref="Exception">
        /// Thrown for all other exceptions
        /// </exception>
        private static Collection<T> LoadItems()
        {
            T sampleItem = default(T) != null ? default(T) : new T();
            Log.TraceEntryExit("LoadItems called");
            string xmlFilePath = XmlHelper.GetXmlFilePath(Path.Combine(ServiceStateDirectory, sampleItem.CacheFileName));
            // A missing file is a normal first run and gives an empty collection instead of an
            // exception.
            if (!File.Exists(xmlFilePath))
            {
                return new Collection<T>();
            }

            return XmlHelper.GetDataFromXml<Collection<T>>(xmlFilePath);
        }

        /// <summary>
        /// Returns the FQDN of a host if possible
        /// </summary>
        /// <param name="address">
        /// previously configured address
        /// </param>
        /// <param name="unresolvedHosts">
        /// hosts without DNS record.
        /// </param>
        /// <returns>
        /// Device's FQDN from DNS
        /// </returns>
        private static string ConvertToFqdn(string address, HashSet<string> unresolvedHosts)
        {
            string convertedName = address;
            if (address != null)
            {
                try
                {
                    // GetHostEntry performs a DNS lookup and blocks the calling thread. If the
                    // lookup fails, the original address is returned unchanged.
                    convertedName = Dns.GetHostEntry(address).HostName;
                    Log.TraceMsg("Converted configured address {0} to DNS hostname {1}", address, convertedName);
                }
                catch (SocketException ex)
                {
                    if (unresolvedHosts != null)
                    {
                        // Recording the failure lets the caller skip this host on later Sort calls
                        // instead of paying for another failed lookup.
                        unresolvedHosts.Add(address);                        
                    }

                    Log.TraceErr("Failed to lookup DNS hostname for {0}. Exception = {1}", address, ex.ToString());
                }
                catch (Exception ex)
                {
                    Log.TraceErr("Failed to lookup DNS hostname for {0}. Exception = {1}", address, ex.ToString());
                }
            }

            return convertedName;
        }

        /// <summary>
        /// Keys are upper-cased server names. A duplicate ServerName, even one differing only in
        /// case, makes ToDictionary throw.
        /// </summary>
        public static Collection<ConnectorAddress> Sort(ICollection<ConnectorAddress> inputAddresses, HashSet<string> unresolvedHosts)
        {
            Dictionary<string, ConnectorAddress> addressesByHost = inputAddresses.ToDictionary(address => address.ServerName.ToUpperInvariant());
            return Sort(inputAddresses, addressesByHost, unresolvedHosts);
        }

        /// <summary>
        /// Sorts the addresses to move the configured addresses to the beginning of the list.
        /// </summary>
        /// <param name="inputAddresses">
        /// collection of addresses
        /// </param>
        /// <param name="addressesByHost">
        /// dictionary mapping hostnames to addresses
        /// </param>
        /// <param name="unresolvedHosts">
        /// hosts without DNS record
        /// </param>
        /// <returns>
        /// sorted collection
        /// </returns>
        public static Collection<ConnectorAddress> Sort(ICollection<ConnectorAddress> inputAddresses, Dictionary<string, ConnectorAddress> addressesByHost, HashSet<string> unresolvedHosts)
        {
            List<ConnectorAddress> outputAddresses = new List<ConnectorAddress>(inputAddresses);
            // Walking the configured addresses in reverse and inserting each match at index 0
            // leaves them in configured order at the front. For example, configured [A, B] and
            // input [X, B, A] give [A, B, X].
            foreach (string address in DiscoveryAddresses.Reverse())
            {
                // Hosts already known to lack a DNS record are skipped, which avoids repeating a
                // slow failed lookup.
                if (unresolvedHosts == null || !unresolvedHosts.Contains(address))
                {
                    // The FQDN is upper-cased before lookup, so addressesByHost must be keyed by
                    // upper-cased names for a match to be found.
                    string upperHost = Discovery<T>.ConvertToFqdn(address, unresolvedHosts).ToUpperInvariant();
                    ConnectorAddress matchedAddress;
                    if (addressesByHost.TryGetValue(upperHost, out matchedAddress))
                    {
                        Log.TraceMsg(@"Moving discovery address {0} to start of address list", matchedAddress);
                        outputAddresses.Remove(matchedAddress);
                        outputAddresses.Insert(0, matchedAddress);
                    }
                }
            }

            return new Collection<ConnectorAddress>(outputAddresses);
        }
    }
}
