/*
 * Holds a single shared converter that translates status values received from the WCF service
 * layer into the connector's own ServiceStatus enum. The converter is built once from a dictionary
 * keyed by the WCF value, with 14 pairs that match by name except that OK becomes Ok.
 */
#pragma warning disable 1591

namespace Obrotro.Dmc.Connector.HostingUnitService {
    
    
    /// <summary>
    /// The dictionary is filled through a collection initializer, which calls Add for each pair.
    /// Adding a WCF value that is already a key throws while the static field initializes, so the
    /// Converters type then fails to load. A new member on either enum needs a pair added here by
    /// hand.
    /// </summary>
    internal static class Converters {

        // ReSharper disable InconsistentNaming
        public static readonly Obrotro.Dmc.Common.SdkValueConverter<Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus, ServiceStatus> ServiceStatusEnum = new Obrotro.Dmc.Common.SdkValueConverter<Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus, ServiceStatus> {Mapping=new System.Collections.Generic.Dictionary<Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus, ServiceStatus>
            {{Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.Stopped, ServiceStatus.Stopped}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBUnconfigured, ServiceStatus.DBUnconfigured}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBRejectedConnection, ServiceStatus.DBRejectedConnection}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.InvalidDBConfigured, ServiceStatus.InvalidDBConfigured}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBNotFound, ServiceStatus.DBNotFound}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBMissingOptionalFeature, ServiceStatus.DBMissingOptionalFeature}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBMissingMandatoryFeature, ServiceStatus.DBMissingMandatoryFeature}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBNewerVersionThanService, ServiceStatus.DBNewerVersionThanService}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBOlderVersionThanService, ServiceStatus.DBOlderVersionThanService}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.DBVersionChangeInProgress, ServiceStatus.DBVersionChangeInProgress}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.OK, ServiceStatus.Ok}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.PendingFailure, ServiceStatus.PendingFailure}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.Failed, ServiceStatus.Failed}, {Obrotro.Dmc.Connector.HostingUnitService.Wcf.ServiceStatus.Unknown, ServiceStatus.Unknown}}};
        // ReSharper restore InconsistentNaming
    }
}

#pragma warning restore 1591
