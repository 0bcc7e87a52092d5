using Obrotro.Dmc.Common;
using Microsoft.Practices.Unity;
using System;

namespace Obrotro.Dmc.Connector.DA
{
    public interface IDAConnector : IConnector, IDisposable
    {
        ServiceStatus GetServiceStatus();
        Wcf.ScopeReference[] TestAdminAccess(string operation);
        Wcf.ScopeReference[][] TestAdminAccessMultiple(string[] operations);
    }

    /// <summary>
    /// This enum is listed as a known type for WCF serialization, so its member names and numbers
    /// go on the wire. Renaming or renumbering a member breaks the exchange with the service.
    /// </summary>
    public enum ServiceStatus : int
    {
        Stopped = 0,
        DBUnconfigured = 1,
        DBRejectedConnection = 2,
        InvalidDBConfigured = 3,
        DBNotFound = 4,
        DBMissingOptionalFeature = 5,
        DBMissingMandatoryFeature = 6,
        DBNewerVersionThanService = 7,
        DBOlderVersionThanService = 8,
        DBVersionChangeInProgress = 9,
        Ok = 10,
        PendingFailure = 11,
        Failed = 12,
        Unknown = 13,
        ServiceNotInSiteDB = 14,
    }
}
