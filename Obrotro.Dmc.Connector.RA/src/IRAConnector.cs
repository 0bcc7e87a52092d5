using System;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// The Windows family of the machine a Remote Assistance session is started on; it selects
    /// which remote-assistance service is asked for the connection string.
    /// </summary>
    public enum OSType
    {
        /// <summary>
        /// Windows XP and Server 2003: the help service.
        /// </summary>
        OSXPW2K3,

        /// <summary>
        /// Windows Vista and Server 2008 or later: the Remote Assistance server.
        /// </summary>
        OSVistaW2K8
    }

    /// <summary>
    /// Connector that starts Remote Assistance sessions and builds their tickets.
    /// </summary>
    public interface IRAConnector : IConnector
    {
        string InitRASessionWithHost(string host);

        string InitRASessionWithHost(string host, OSType osType);

        string GenerateTicketFromRAConnectionString(string userName, string connectionString, string fqdn);
    }
}
