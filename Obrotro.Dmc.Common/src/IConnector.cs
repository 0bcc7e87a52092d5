using System;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// A connector to one data source, bound to a single connection address.
    /// </summary>
    public interface IConnector : IDisposable
    {
        /// <summary>
        /// Gets the address of the service this connector talks to.
        /// </summary>
        ConnectorAddress ServiceAddress { get; }
    }
}
