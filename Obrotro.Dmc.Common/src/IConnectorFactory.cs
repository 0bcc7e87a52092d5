using System.Collections.Generic;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Builds connectors for the addresses it knows and keeps track of which of them work.
    /// </summary>
    public interface IConnectorFactory
    {
        /// <summary>
        /// Gets a connector for the given connection address.
        /// </summary>
        /// <param name="connectionAddress">The connection address.</param>
        /// <returns>The connector for that address.</returns>
        IConnector GetConnector(ConnectorAddress connectionAddress);

        /// <summary>
        /// Records that a call through the connector failed.
        /// </summary>
        /// <param name="connector">The connector that failed.</param>
        void MarkAsFailed(IConnector connector);

        /// <summary>
        /// Records that a call through the connector succeeded.
        /// </summary>
        /// <param name="connector">The connector that succeeded.</param>
        void MarkAsActive(IConnector connector);

        /// <summary>
        /// Gets the addresses to try, in order.
        /// </summary>
        /// <returns>The connection addresses.</returns>
        IEnumerable<ConnectorAddress> GetConnectionAddresses();
    }
}
