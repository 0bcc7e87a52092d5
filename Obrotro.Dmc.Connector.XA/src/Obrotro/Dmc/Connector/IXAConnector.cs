/*
 * Declares the calls a connector makes against a XenApp service: farm, server, administrator,
 * load, hotfix and session queries, session stop, disconnect and messaging, and application and
 * icon lookups. Each call returns a service results type, and implementers must also be
 * disposable.
 */
namespace Obrotro.Dmc.Connector
{
    using System;

    using Obrotro.Dmc.Common;
    using Obrotro.XenApp.Service;

    public interface IXAConnector : IConnector, IDisposable
    {
        GetFarmResults GetFarm();

        GetServerResults GetServer(string serverName, bool isFullDataRequired);

        GetServerResults GetOnlineServers(bool isFullDataRequired);

        GetAdministratorResults GetAdministrators();

        GetServerLoadResults GetServerLoad(string serverName);

        GetServerHotfixResults GetServerHotFixes(string serverName);

        /// <summary>
        /// The out flag reports back whether full session data was returned.
        /// </summary>
        GetSessionResults GetSessions(string serverName, int sessionId, out bool fullData);

        /// <summary>
        /// Finds sessions by account, not by server name and session id.
        /// </summary>
        GetSessionResults GetSessions(string domain, string userName);

        GetSessionResults GetSessions(string serverName, int sessionId);

        TaskResults StopSession(string serverName, int sessionId);

        TaskResults DisconnectSession(string serverName, int sessionId);

        TaskResults SendMessageToSession(string serverName, int sessionId, string message, string title, int timeout);

        GetSessionProfileResults GetSessionProfile(string serverName, int sessionId);

        GetAppResults GetApplications(string[] browserNames);

        GetAppIconResults GetApplicationIcon(string applicationName);
    }

    public enum SessionDataLevel
    {
        None,
        Default,
        Full
    }
}
