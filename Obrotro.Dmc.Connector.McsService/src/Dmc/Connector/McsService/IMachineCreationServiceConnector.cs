namespace Obrotro.Dmc.Connector.McsService
{
    using System;
    using System.Security.Principal;

    using Obrotro.Dmc.Common;
    using Obrotro.MachineCreation.Sdk;
    using Unity;

    /// <summary>
    ///     Machine Creation Service Connector Interface
    /// </summary>
    public interface IMachineCreationServiceConnector : IConnector, IDisposable
    {
        /// <summary>
        ///     Returns Configuration/Status of Machine Creation Service
        /// </summary>
        /// <returns>Service Status</returns>
        ServiceStatus GetServiceStatus();
    }

    /// <summary>
    ///     Machine Creation Service Connector Factory
    /// </summary>
    public class MachineCreationServiceConnectorFactory : ControllerConnectorFactory<IMachineCreationServiceConnector>
    {
        /// <summary>
        ///    Constructor
        /// </summary>
        /// <param name="loggedOnUserIdentity"></param>
        /// <param name="cache"></param>
        /// <param name="allConnectorAddress"></param>
        /// <param name="statuses"></param>
        public MachineCreationServiceConnectorFactory(
            WindowsIdentity loggedOnUserIdentity,
            ConnectorCache cache,
            System.Collections.Generic.ICollection<ConnectorAddress> allConnectorAddress,
            ConnectionStatusCache statuses)
            : base("MachineCreationService", loggedOnUserIdentity, cache, allConnectorAddress, statuses)
        {
        }

        /// <summary>
        /// Create MachineCreationServiceConnector
        /// </summary>
        protected override IMachineCreationServiceConnector CreateConnector(
            ConnectorAddress connectionAddress)
        {
            // Each call builds a new connector for the given address and hands it the factory's
            // own user impersonator, so calls made through the connector can run under the
            // identity this factory holds rather than the process account. Whatever is done with
            // the connector after it is returned, including any caching or disposal, is left to
            // the base factory and the caller.
            return new MachineCreationServiceConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
