/*
 * Builds central-configuration connectors on top of the shared controller factory, which receives
 * the fixed name "CentralConfiguration" and the constructor's inputs.
 */
using Obrotro.Dmc.Common;
using System.Collections.Generic;
using System.Security.Principal;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    public class CentralConfigurationFactory : ControllerConnectorFactory<ICentralConfigurationConnector>
    {
        public CentralConfigurationFactory(
            WindowsIdentity loggedOnUserIdentity,
            ConnectorCache cache,
            ICollection<ConnectorAddress> allConnectorAddress,
            ConnectionStatusCache statuses)
            : base(
                "CentralConfiguration",
                loggedOnUserIdentity,
                cache,
                allConnectorAddress,
                statuses)
        {
        }

        /// <summary>
        /// Returns a new connector for each call, pairing the given address with the base class's
        /// UserImpersonator.
        /// </summary>
        protected override ICentralConfigurationConnector CreateConnector(ConnectorAddress connectionAddress)
        {
            return new CentralConfigurationConnector(connectionAddress, this.UserImpersonator);
        }
    }
}
