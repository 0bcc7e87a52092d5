/*
 * Holds a single static converter that turns the monitoring service's status enum, as received
 * over WCF, into the console's own ServiceStatus. The mapping is a fixed dictionary of explicit
 * pairs, filled once when the class is first used, so no setup is needed before a connector reads
 * from it.
 */
using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Wcf = Obrotro.Dmc.Connector.MonitoringService.Wcf;

namespace Obrotro.Dmc.Connector.MonitoringSdkService
{
    /// <summary>
    /// Maps the service's status values to the console's own. Each service value maps to the
    /// console value with the same name, except OK, which maps to Ok.
    /// </summary>
    internal static class Converters
    {
        /// <summary>
        /// The dictionary holds sixteen pairs. A status value added to the service needs its own
        /// entry here. If a key were listed twice, the dictionary would throw while this static
        /// field is initialized, so the first use of Converters would fail with a
        /// TypeInitializationException.
        /// </summary>
        public static readonly SdkValueConverter<Wcf.ServiceStatus, ServiceStatus> ServiceStatusEnum = new SdkValueConverter<Wcf.ServiceStatus, ServiceStatus>
        {
            Mapping = new Dictionary<Wcf.ServiceStatus, ServiceStatus>
            {
                { Wcf.ServiceStatus.Stopped,                   ServiceStatus.Stopped },
                { Wcf.ServiceStatus.DBUnconfigured,            ServiceStatus.DBUnconfigured },
                { Wcf.ServiceStatus.DBRejectedConnection,      ServiceStatus.DBRejectedConnection },
                { Wcf.ServiceStatus.InvalidDBConfigured,       ServiceStatus.InvalidDBConfigured },
                { Wcf.ServiceStatus.DBNotFound,                ServiceStatus.DBNotFound },
                { Wcf.ServiceStatus.DBMissingOptionalFeature,  ServiceStatus.DBMissingOptionalFeature },
                { Wcf.ServiceStatus.DBMissingMandatoryFeature, ServiceStatus.DBMissingMandatoryFeature },
                { Wcf.ServiceStatus.DBNewerVersionThanService, ServiceStatus.DBNewerVersionThanService },
                { Wcf.ServiceStatus.DBOlderVersionThanService, ServiceStatus.DBOlderVersionThanService },
                { Wcf.ServiceStatus.DBVersionChangeInProgress, ServiceStatus.DBVersionChangeInProgress },
                { Wcf.ServiceStatus.OK,                        ServiceStatus.Ok },
                { Wcf.ServiceStatus.PendingFailure,            ServiceStatus.PendingFailure },
                { Wcf.ServiceStatus.Failed,                    ServiceStatus.Failed },
                { Wcf.ServiceStatus.Unknown,                   ServiceStatus.Unknown },
                { Wcf.ServiceStatus.ServiceNotInSiteDB,        ServiceStatus.ServiceNotInSiteDB },
                { Wcf.ServiceStatus.InvalidDBConnectionString, ServiceStatus.InvalidDBConnectionString }
            }
        };
    }
}
