using Obrotro.Dmc.Common;
using System.Security.Principal;

namespace Obrotro.Dmc.WebService.Discovery
{
    /// <summary>
    /// The IDiscoveryInfo interface is used by the DiscoveryService class to retrieve information about 
    /// the different types of connections (different technologies) remote servers.
    /// Each connection has a different address format and the classes implementing the interface use the address to 
    /// discover remote servers and fills the different data structures with this.
    /// </summary>
    public interface IDiscoveryInfo
    {
        /// <summary>
        /// Gets the cache file name for the shared server farm data.
        /// </summary>
        /// <value>
        /// The name of the shared data file.
        /// </value>
        string CacheFileName { get; }

        /// <summary>
        /// Gets a list of farms or domains separated by ';'.
        /// </summary>
        string AutoDiscoveryAddresses { get; }

        /// <summary>
        /// Gets or sets the address of the connection.
        /// Setting it to null resets the IDiscoveryInfo object to its default state.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        string DiscoveryAddress { get; set; }

        /// <summary>
        /// Used with newly created instances of IDiscoveryInfo.
        /// Set the discovery address and discover the farm servers and persistent data.
        /// </summary>
        /// <param name="address">The discovery address.</param>
        /// <param name="userIdentity">The user identity.</param>
        /// <param name="cache">The config cache.</param>
        /// <param name="statuses">The status cache.</param>
        void Initialize(string address, WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses);

        /// <summary>
        /// Gets an instance of IDiscoveryInfo for a particular address.
        /// During this method the farm servers are discovered and the persistent data is kept updated.
        /// </summary>
        /// <param name="userIdentity">The user identity.</param>
        /// <param name="cache">The config cache.</param>
        /// <param name="statuses">The status cache.</param>
        /// <returns>IDiscoveryInfo object</returns>
        IDiscoveryInfo GetItem(WindowsIdentity userIdentity, ConnectorCache cache, ConnectionStatusCache statuses);

        /// <summary>
        /// Compare objects to determine if they have the same address.
        /// </summary>
        /// <param name="compare">The compare object.</param>
        /// <returns>True if equal false if not</returns>
        bool IsEqual(IDiscoveryInfo compare);
    }
}
