using System;
using System.Collections.Generic;
using System.Security.Principal;

using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Connector factory for controller connectors. It supports operations specific to controllers.
    /// </summary>
    /// <typeparam name="T">The <see cref="IConnector">connector type</see> that the instance of this factory will return instances of.</typeparam>
    public abstract class ControllerConnectorFactory<T> : CachedConnectorFactory<T>
        where T : IConnector    
    {
        private ICollection<ConnectorAddress> allAddresses;
        private ConnectionStatusCache statuses;

        protected ControllerConnectorFactory(string connectorConfigName, WindowsIdentity loggedOnUserIdentity, ConnectorCache cache, 
            ICollection<ConnectorAddress> allAddresses, ConnectionStatusCache statuses)
            :base(connectorConfigName, loggedOnUserIdentity, cache)
        {
            this.allAddresses = allAddresses;
            this.statuses = statuses;
        }

        /// <summary>
        /// Method used to mark a connector as failed so that subsequent connector requests will not use this one.
        /// </summary>
        /// <param name="connector">Connector instance to mark as failed.</param>
        public override void MarkAsFailed(IConnector connector)
        {
            Log.TraceMsg("Connector has faulted. Disposing.");
            
            // Takes the same static lock as GetConnector, so a status change cannot interleave
            // with the creation of a connector.
            lock (ConnectorLock)
            {
                // Only connectors held in the cache are recorded; any other instance is ignored.
                if (this.Cache.Contains(typeof(T), connector))
                {
                    this.statuses.SetFailed(typeof(T), connector.ServiceAddress, DateTime.UtcNow);
                }
                base.MarkAsFailed(connector);
            }
        }

        /// <summary>
        /// Method to mark a given connection as active.
        /// </summary>
        /// <param name="connector">Instance of the connector that needs to be marked as active.</param>
        public override void MarkAsActive(IConnector connector)
        {
            Log.TraceMsg("Marking the Connector as active by removing it from failed connectors list");
            lock (ConnectorLock)
            {
                if (this.Cache.Contains(typeof(T), connector))
                {
                    this.statuses.MarkAsActive(typeof(T), connector.ServiceAddress);
                }
                base.MarkAsActive(connector);
            }
        }

        /// <summary>
        /// Returns the connector addresses that are healthy or whose retry period has passed.
        /// If none of the addresses qualifies, all addresses are returned.
        /// Will only return an empty list when no addresses are configured.
        /// </summary>
        public override IEnumerable<ConnectorAddress> GetConnectionAddresses()
        {
            var currentTime = DateTime.UtcNow;
            var retryAddresses = false;
            var returnedAddresses = new List<ConnectorAddress>();

            foreach (var item in this.allAddresses)
            {
                // Every address is collected so they can all be returned again if none qualifies.
                returnedAddresses.Add(item);
                ConnectorFailureStatus status;
                // An address is skipped while the current time is still inside its retry window;
                // for example, one that failed at 10:00 with a 4-minute period is skipped until
                // 10:04.
                if (this.statuses.GetConnectionStatuses(typeof(T)).TryGetValue(item, out status) &&
                    currentTime < status.FailureTime + status.RetryPeriod)
                {
                    continue;
                }

                retryAddresses = true;

                // This is an iterator, so the healthy addresses are yielded lazily and the
                // statuses are read as the caller enumerates.
                yield return item;
            }

            // If every address is inside its retry window, all of them are tried anyway, so a
            // request is never left with no address while any are configured.
            if (!retryAddresses)
            {
                foreach (var item in returnedAddresses)
                {
                    yield return item;
                }
            }
        }
    }
}
