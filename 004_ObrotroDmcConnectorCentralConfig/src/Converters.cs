using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.CentralConfiguration.Interface;
using ServiceStatus = Obrotro.Dmc.Connector.CentralConfiguration.Wcf.ServiceStatus;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    /// <summary>
    /// Holds the shared, read-only mappings from WCF service types to the console's Interface
    /// types, kept in one place so every caller converts the same way.
    /// </summary>
    static class Converters
    {
        /// <summary>
        /// Keys are the WCF enum, because the using alias makes the bare name ServiceStatus refer
        /// to the Wcf type, so the Interface enum has to be written out in full for the values.
        /// Each WCF member maps to the Interface member with the same name, except OK, which maps
        /// to Ok. When either enum gains a member, add a matching entry here; the shown code gives
        /// no fallback for a WCF value missing from this dictionary.
        /// </summary>
        public static readonly SdkValueConverter<ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus> ServiceStatusEnum = new SdkValueConverter <ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus>
        {
            Mapping = new Dictionary<ServiceStatus, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus>          
            {
                { ServiceStatus.Stopped,                   Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.Stopped},
                { ServiceStatus.DBUnconfigured,            Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBUnconfigured},
                { ServiceStatus.DBRejectedConnection,      Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBRejectedConnection},
                { ServiceStatus.InvalidDBConfigured,       Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.InvalidDBConfigured},
                { ServiceStatus.DBNotFound,                Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBNotFound},
                { ServiceStatus.DBMissingOptionalFeature,  Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBMissingOptionalFeature},
                { ServiceStatus.DBMissingMandatoryFeature, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBMissingMandatoryFeature},
                { ServiceStatus.DBNewerVersionThanService, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBNewerVersionThanService},
                { ServiceStatus.DBOlderVersionThanService, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBOlderVersionThanService},
                { ServiceStatus.DBVersionChangeInProgress, Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.DBVersionChangeInProgress},
                { ServiceStatus.OK,                        Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.Ok},
                { ServiceStatus.PendingFailure,            Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.PendingFailure},
                { ServiceStatus.Failed,                    Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.Failed},
                { ServiceStatus.Unknown,                   Obrotro.Dmc.Connector.CentralConfiguration.Interface.ServiceStatus.Unknown}
            }
        };
    }
}
