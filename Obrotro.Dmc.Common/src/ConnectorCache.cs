using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Caches a set of connectors.
    /// </summary>
    public class ConnectorCache
    {
        private readonly object cacheLock = new object();
        private Dictionary<Type, Dictionary<ConnectorAddress, IConnector>> store = new Dictionary<Type, Dictionary<ConnectorAddress, IConnector>>();

        /// <summary>
        /// Gets a connector from the cache for a given data source connection address.
        /// </summary>
        /// <param name="connectorType">The connector type to be returned.</param>
        /// <param name="address">Connection Address corresponding to the connector needs to be returned.</param>
        /// <returns>Returns connector instance for the given IAddress.</returns>
        public IConnector GetConnector(Type connectorType, ConnectorAddress address)
        {
            Dictionary<ConnectorAddress, IConnector> act;
            
            lock (this.cacheLock)
            {
                // Returns null when either the type or the address is unknown; callers use null as
                // the cue to create a connector.
                if (this.store.ContainsKey(connectorType) && (act = this.store[connectorType]).ContainsKey(address))
                {
                    return act[address];
                }
            }
            return null;
        }

        /// <summary>
        /// Set an instance of a connector in the cache.
        /// </summary>
        /// <param name="connectorType">Type of the connector to update.</param>
        /// <param name="address">Connection Address of the connector which needs to be updated.</param>
        /// <param name="connector">Instance of connector.</param>
        public void SetConnector(Type connectorType, ConnectorAddress address, IConnector connector)
        {
            Dictionary<ConnectorAddress, IConnector> acts;
            lock (this.cacheLock)
            {
                if (!this.store.TryGetValue(connectorType, out acts))
                {
                    acts = new Dictionary<ConnectorAddress, IConnector>();
                    this.store.Add(connectorType, acts);
                }

                acts[address] = connector;
            }
        }

        /// <summary>
        /// Checks whether the cache contains a given connector instance.
        /// </summary>
        /// <param name="connectorType">Type of the connector to check.</param>
        /// <param name="connector">The connector instance whose presence is to be checked.</param>
        /// <returns>True if the connector existing in the cache, false otherwise.</returns>
        public bool Contains(Type connectorType, IConnector connector)
        {
            bool ret = false;
            Dictionary<ConnectorAddress, IConnector> addressToConnectorMap;
            lock (this.cacheLock)
            {
                if (this.store.TryGetValue(connectorType, out addressToConnectorMap))
                {
                    // This is a linear search of values using the connector's own equality; it
                    // lets callers ignore connectors that never came from this cache.
                    ret = addressToConnectorMap.ContainsValue(connector);
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Dispose all connectors cached.
        /// </summary>
        public void DisposeAll()
        {
            // Connectors are disposed but stay in the store, so later GetConnector calls can still
            // return disposed instances.
            lock (this.cacheLock)
            {
                foreach (var addr2conMap in this.store.Values)
                {
                    foreach (IConnector con in addr2conMap.Values)
                    {
                        if (con != null)
                        {
                            con.Dispose();
                        }
                    }
                }
            }
        }
    }
}
