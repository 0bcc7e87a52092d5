/*
 * Holds delivery-group usage records keyed by DeliveryGroupId, guarded by a single lock.
 * UpdateItems replaces the whole contents. GetItems returns either every record or the records for
 * the given ids, and Clear or Dispose empties the cache. Results are new Collection objects, so
 * callers can change the collections without touching the dictionary, but the records inside are
 * the cached instances.
 */
using System.Collections.Generic;
using System.Linq;
using Obrotro.Dmc.Connector.Broker;
using System.Collections.ObjectModel;

namespace Obrotro.Dmc.WebService
{ 
    internal class DeliveryGroupsCache : System.IDisposable
    { 
        private IDictionary<string, VMUsageDeliveryGroup> DeliveryGroupsData;

        private readonly object CacheLock = new object();

        public DeliveryGroupsCache()
        {
            DeliveryGroupsData = new Dictionary<string, VMUsageDeliveryGroup>();
        }

        public Collection<VMUsageDeliveryGroup> GetItems(string[] groupIds)
        {
            Collection<VMUsageDeliveryGroup> items;

            lock (CacheLock)
            {
                if (groupIds == null || groupIds.Length == 0)
                {
                    // A null or empty id array means all records, in the dictionary's enumeration
                    // order.
                    items = AllCacheItems;
                }
                else
                {
                    items = new Collection<VMUsageDeliveryGroup>();
                    
                    foreach (string groupId in groupIds)
                    {
                        // Every requested id must be in the cache, because the dictionary indexer
                        // throws KeyNotFoundException for an unknown one. A duplicate id yields
                        // the same record twice.
                        items.Add(DeliveryGroupsData[groupId]);
                    }
                }
            }

            return items;
        }

        public Collection<VMUsageDeliveryGroup> AllCacheItems
        {
            get
            {
                return new Collection<VMUsageDeliveryGroup>(DeliveryGroupsData.Values.ToList());
            }
        }

        public bool IsEmpty
        {
            get
            {
                return DeliveryGroupsData.Count() == 0; 
            }
        }
        
        public void UpdateItems(Collection<VMUsageDeliveryGroup> desktopGroups)
        {
            lock (CacheLock)
            {
                // Clearing first makes this a full replace. A repeated DeliveryGroupId overwrites
                // the earlier record, so the last one wins.
                DeliveryGroupsData.Clear();

                foreach (VMUsageDeliveryGroup dg in desktopGroups)
                {
                    DeliveryGroupsData[dg.DeliveryGroupId] = dg;
                }
            }
        }

        public void Clear()
        {
            lock (CacheLock)
            {
                DeliveryGroupsData.Clear();
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
