using System;
using System.Collections.Generic;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Cache that contains the statuses of various connections.
    /// </summary>
    public class ConnectionStatusCache
    {
        private readonly object lockObject = new object();
        //Store which holds the status of connections
        private Dictionary<Type, Dictionary<ConnectorAddress, ConnectorFailureStatus>> store = new Dictionary<Type, Dictionary<ConnectorAddress, ConnectorFailureStatus>>();

        /// <summary>
        /// We do not want to keep retrying too frequently when a server is down.
        /// This is the ceiling on how often we should retry.
        /// Note: The retry period doubles as this increases.
        /// </summary>
        private static readonly TimeSpan MaxRetryPeriod = TimeSpan.FromDays(365); // Maximum 1 year

        //Store which holds the XenDesktop Connector Compatibility Status map
        private Dictionary<Type, Dictionary<string, bool>> connectorCompatibilityStatus = new Dictionary<Type, Dictionary<string, bool>>();

        /// <summary>
        /// Gets all the connection status per type.
        /// </summary>
        /// <param name="connectorType">Type of the connector to be returned.</param>
        /// <returns>Returns all the connection status per type.</returns>
        public Dictionary<ConnectorAddress, ConnectorFailureStatus> GetConnectionStatuses(Type connectorType)
        {
            Dictionary<ConnectorAddress, ConnectorFailureStatus> addrToConnStatus;

            // The per-type dictionary is created on first request and a snapshot of it is returned
            // to the caller, so reads of it after the lock is released do not race with updates.
            lock (this.lockObject)
            {
                if (!this.store.TryGetValue(connectorType, out addrToConnStatus))
                {
                    addrToConnStatus = new Dictionary<ConnectorAddress, ConnectorFailureStatus>();
                    this.store[connectorType] = addrToConnStatus;
                }
                addrToConnStatus = new Dictionary<ConnectorAddress, ConnectorFailureStatus>(addrToConnStatus);
            }
            return addrToConnStatus;
        }

        /// <summary>
        /// Marks a connection address as active.
        /// </summary>
        /// <param name="connectorType">Type of connector to be made active.</param>
        /// <param name="address">The connection address to mark active.</param>
        public void MarkAsActive(Type connectorType, ConnectorAddress address)
        {
            Dictionary<ConnectorAddress, ConnectorFailureStatus> addresses;

            lock (this.lockObject)
            {
                // Marking an address active removes its failure entry, so the next failure starts
                // again at the one-minute retry period.
                if (this.store.TryGetValue(connectorType, out addresses))
                {
                    if (addresses.ContainsKey(address))
                    {
                        addresses.Remove(address);
                    }
                }
            }
        }

        /// <summary>
        /// Mark a connection address as having failed. Add it to the status cache.
        /// </summary>
        /// <param name="connectorType">Type of connector to be marked as failed.</param>
        /// <param name="address">The connection address to mark failed.</param>
        /// <param name="failedTime">The time of failure.</param>
        /// <remarks>We should only be updating failures if Time is earlier than current FailureTime</remarks>
        public void SetFailed(Type connectorType, ConnectorAddress address, DateTime failedTime)
        {
            Dictionary<ConnectorAddress, ConnectorFailureStatus> addrToConnStatus;
            ConnectorFailureStatus conFailStatus;
            TimeSpan currentPeriod;

            lock (this.lockObject)
            {
                if (!this.store.TryGetValue(connectorType, out addrToConnStatus))
                {
                    addrToConnStatus = new Dictionary<ConnectorAddress, ConnectorFailureStatus>();
                    this.store[connectorType] = addrToConnStatus;
                }

                // Each repeated failure doubles the retry period, from 1, to 2, to 4, to 8 minutes
                // and so on. Once the period reaches the one-year ceiling, it is reset to exactly
                // that ceiling.
                if (addrToConnStatus.TryGetValue(address, out conFailStatus))
                {
                    currentPeriod = conFailStatus.RetryPeriod;
                    // The failure time is overwritten unconditionally, whether or not the new time
                    // is later than the stored one.
                    conFailStatus.FailureTime = failedTime;
                    conFailStatus.RetryPeriod = currentPeriod >= MaxRetryPeriod ? MaxRetryPeriod : currentPeriod + currentPeriod;
                }
                else
                {
                    // The first failure of an address starts with a one-minute retry period.
                    addrToConnStatus[address] = new ConnectorFailureStatus(failedTime, TimeSpan.FromMinutes(1));
                }
            }
        }
        
        /// <summary>
        /// Check whether a source/service is compatible with a XenDesktop version.
        /// </summary>
        /// <param name="connectorType">Type name of the connector.</param>
        /// <param name="address">The connection address.</param>
        /// <returns>Returns true or false if the source is compatible/incompatible.</returns>
        public bool? IsSourceCompatible(Type connectorType, string address)
        {
            bool? status = null;
            lock (this.lockObject)
            {
                // Returns null when nothing has been recorded, which is distinct from a recorded
                // true or false.
                if (this.connectorCompatibilityStatus.ContainsKey(connectorType) && this.connectorCompatibilityStatus[connectorType].ContainsKey(address))
                {
                    status = this.connectorCompatibilityStatus[connectorType][address];
                }
            }
            return status;
        }

        /// <summary>
        /// Mark a source as compatible/incompatible with a XenDesktop version.
        /// </summary>
        /// <param name="connectorType">The connector type.</param>
        /// <param name="address">The connection address.</param>
        /// <param name="status">The compatibility status.</param>
        public void AddSourceCompatibilityStatus(Type connectorType, string address, bool status)
        {
            Dictionary<string, bool> compatibilityStatus;
            lock (this.lockObject)
            {
                if (!this.connectorCompatibilityStatus.TryGetValue(connectorType, out compatibilityStatus))
                {
                    compatibilityStatus = new Dictionary<string, bool>();
                    this.connectorCompatibilityStatus[connectorType] = compatibilityStatus;
                }
                // The first recorded status wins; later calls for the same type and address are
                // ignored.
                if (!compatibilityStatus.ContainsKey(address))
                {
                    compatibilityStatus.Add(address, status);
                }
            }
        }
    }
}
