using System.Collections.Generic;
using Obrotro.Dmc.Common;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    /// <summary>
    /// Holds the shared, read-only mappings from WCF service types to the console's Interface
    /// types, kept in one place so every caller converts the same way.
    /// </summary>
    static class Converters
    {
        /// <summary>
        /// Keys are the WCF enum, written Wcf.ServiceStatus, because the bare name ServiceStatus
        /// refers to the console's enum of this namespace, written out in full for the values.
        /// Each WCF member maps to the console member with the same name, except OK, which maps
        /// to Ok. When either enum gains a member, add a matching entry here; the shown code gives
        /// no fallback for a WCF value missing from this dictionary.
        /// </summary>
        public static readonly SdkValueConverter<Wcf.ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus> ServiceStatusEnum = new SdkValueConverter <Wcf.ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus>
        {
            Mapping = new Dictionary<Wcf.ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus>          
            {
                { Wcf.ServiceStatus.Stopped,                   Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.Stopped},
                { Wcf.ServiceStatus.DBUnconfigured,            Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBUnconfigured},
                { Wcf.ServiceStatus.DBRejectedConnection,      Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBRejectedConnection},
                { Wcf.ServiceStatus.InvalidDBConfigured,       Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.InvalidDBConfigured},
                { Wcf.ServiceStatus.DBNotFound,                Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBNotFound},
                { Wcf.ServiceStatus.DBMissingOptionalFeature,  Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBMissingOptionalFeature},
                { Wcf.ServiceStatus.DBMissingMandatoryFeature, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBMissingMandatoryFeature},
                { Wcf.ServiceStatus.DBNewerVersionThanService, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBNewerVersionThanService},
                { Wcf.ServiceStatus.DBOlderVersionThanService, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBOlderVersionThanService},
                { Wcf.ServiceStatus.DBVersionChangeInProgress, Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.DBVersionChangeInProgress},
                { Wcf.ServiceStatus.OK,                        Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.Ok},
                { Wcf.ServiceStatus.PendingFailure,            Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.PendingFailure},
                { Wcf.ServiceStatus.Failed,                    Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.Failed},
                { Wcf.ServiceStatus.Unknown,                   Obrotro.Dmc.Connector.CentralConfiguration.ServiceStatus.Unknown}
            }
        };
    }
}
