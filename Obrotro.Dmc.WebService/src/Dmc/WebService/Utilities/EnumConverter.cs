/*
 * Holds static lookup tables, each an SdkValueConverter wrapping a Dictionary keyed by a console
 * enum or a repository code, which the web service uses to turn console filters, log-on steps and
 * sortable fields into monitoring repository values or data field paths, and back. Forward failure
 * and machine-type tables send catch-all choices (Any, All) to the repository's Unknown or None
 * value. The reverse tables leave those values out, so only concrete categories come back. The
 * field tables map each console column to a data field path string. The fields are static readonly
 * and are built once, when the class is first used, then shared by all callers.
 */
using System.Collections.Generic;
using Obrotro.Dmc.Common;
using Repository = Obrotro.Monitoring.Repository.Enums;

namespace Obrotro.Dmc.WebService.Utilities
{
    /// <summary>
    /// Lookup tables between console filter and field enums and monitoring repository codes or
    /// OData field names.
    /// </summary>
    internal static class EnumConverter
    {
        /// <summary>
        /// "Any" maps to Unknown, meaning no failure filter.
        /// </summary>
        internal static readonly SdkValueConverter<VDIMachineFailureType, Repository.MachineFaultStateCode> VDIMachineFailureMapping =
            new SdkValueConverter<VDIMachineFailureType, Repository.MachineFaultStateCode>()
                {
                    Mapping = new Dictionary<VDIMachineFailureType, Repository.MachineFaultStateCode>()
                                  {
                                      {VDIMachineFailureType.Any, Repository.MachineFaultStateCode.Unknown},
                                      {VDIMachineFailureType.FailedToStart, Repository.MachineFaultStateCode.FailedToStart},
                                      {VDIMachineFailureType.StuckOnBoot, Repository.MachineFaultStateCode.StuckOnBoot},
                                      {VDIMachineFailureType.Unregistered, Repository.MachineFaultStateCode.Unregistered}
                                  }
                };

        /// <summary>
        /// Unknown has no entry, so it can't be turned back into a console failure type.
        /// </summary>
        internal static readonly SdkValueConverter<Repository.MachineFaultStateCode, VDIMachineFailureType> VDIMachineFailureReverseMapping =
            new SdkValueConverter<Repository.MachineFaultStateCode, VDIMachineFailureType>()
                {
                    Mapping = new Dictionary<Repository.MachineFaultStateCode, VDIMachineFailureType>()
                                  {
                                      {Repository.MachineFaultStateCode.FailedToStart, VDIMachineFailureType.FailedToStart},
                                      {Repository.MachineFaultStateCode.StuckOnBoot, VDIMachineFailureType.StuckOnBoot},
                                      {Repository.MachineFaultStateCode.Unregistered, VDIMachineFailureType.Unregistered}
                                  }
                };

        /// <summary>
        /// MaxLoad exists only for RDS machines, where it maps to MaxCapacity.
        /// </summary>
        internal static readonly SdkValueConverter<RDSMachineFailureType, Repository.MachineFaultStateCode> RDSMachineFailureMapping =
            new SdkValueConverter<RDSMachineFailureType, Repository.MachineFaultStateCode>()
                {
                    Mapping = new Dictionary<RDSMachineFailureType, Repository.MachineFaultStateCode>()
                                  {
                                      { RDSMachineFailureType.Any, Repository.MachineFaultStateCode.Unknown },
                                      {RDSMachineFailureType.FailedToStart, Repository.MachineFaultStateCode.FailedToStart},
                                      {RDSMachineFailureType.MaxLoad, Repository.MachineFaultStateCode.MaxCapacity},
                                      {RDSMachineFailureType.StuckOnBoot, Repository.MachineFaultStateCode.StuckOnBoot},
                                      {RDSMachineFailureType.Unregistered, Repository.MachineFaultStateCode.Unregistered}
                                  }
                };
        /// <summary>
        /// This is the reverse of the RDS table above, and it has no entry for Unknown, so
        /// RDSMachineFailureType.Any goes out as Unknown but never comes back. MaxCapacity appears
        /// here and in the RDS forward table but in neither VDI table, so only the RDS pair can
        /// carry it both ways. Round trip example: MaxLoad goes to MaxCapacity, and MaxCapacity
        /// comes back as MaxLoad. Entry order is different from the forward table, which does not
        /// matter for dictionary lookups.
        /// </summary>
        internal static readonly SdkValueConverter<Repository.MachineFaultStateCode, RDSMachineFailureType> RDSMachineFailureReverseMapping =
            new SdkValueConverter<Repository.MachineFaultStateCode, RDSMachineFailureType>()
                {
                    Mapping = new Dictionary<Repository.MachineFaultStateCode, RDSMachineFailureType>()
                                  {
                                      {Repository.MachineFaultStateCode.FailedToStart, RDSMachineFailureType.FailedToStart},
                                      {Repository.MachineFaultStateCode.StuckOnBoot, RDSMachineFailureType.StuckOnBoot},
                                      {Repository.MachineFaultStateCode.Unregistered, RDSMachineFailureType.Unregistered},
                                      {Repository.MachineFaultStateCode.MaxCapacity, RDSMachineFailureType.MaxLoad}
                                  }
                };

        /// <summary>
        /// Any maps to None, meaning all connection failures.
        /// </summary>
        internal static readonly SdkValueConverter<ConnectionFailureType, Repository.ConnectionFailureType> ConnectionFailureMapping =
            new SdkValueConverter<ConnectionFailureType, Repository.ConnectionFailureType>()
                {
                    Mapping = new Dictionary<ConnectionFailureType, Repository.ConnectionFailureType>()
                                  {
                                      {ConnectionFailureType.Any, Repository.ConnectionFailureType.None},
                                      {ConnectionFailureType.ClientConnectionFailures, Repository.ConnectionFailureType.ClientConnectionFailure},
                                      {ConnectionFailureType.ConfigurationErrors, Repository.ConnectionFailureType.Configuration},
                                      {ConnectionFailureType.MachineFailures, Repository.ConnectionFailureType.MachineFailure},
                                      {ConnectionFailureType.NoLicenseAvailable, Repository.ConnectionFailureType.NoLicensesAvailable},
                                      {ConnectionFailureType.UnavailableCapacity, Repository.ConnectionFailureType.NoCapacityAvailable}
                                  }
                };

        /// <summary>
        /// None has no entry; this table only covers real failure categories.
        /// </summary>
        internal static readonly SdkValueConverter<Repository.ConnectionFailureType, ConnectionFailureType> ConnectionFailureReverseMapping =
            new SdkValueConverter<Repository.ConnectionFailureType, ConnectionFailureType>()
                {
                    Mapping = new Dictionary<Repository.ConnectionFailureType, ConnectionFailureType>()
                                  {
                                      {Repository.ConnectionFailureType.ClientConnectionFailure, ConnectionFailureType.ClientConnectionFailures},
                                      {Repository.ConnectionFailureType.Configuration, ConnectionFailureType.ConfigurationErrors},
                                      {Repository.ConnectionFailureType.MachineFailure, ConnectionFailureType.MachineFailures},
                                      {Repository.ConnectionFailureType.NoLicensesAvailable, ConnectionFailureType.NoLicenseAvailable},
                                      {Repository.ConnectionFailureType.NoCapacityAvailable, ConnectionFailureType.UnavailableCapacity}
                                  }
                };

        /// <summary>
        /// Only the reverse direction exists; each repository step name maps to the console's
        /// label, for example Gpos to GPOs.
        /// </summary>
        internal static readonly SdkValueConverter<Repository.LogOnStep, LogonStep> LogOnStepReverseMapping =
            new SdkValueConverter<Repository.LogOnStep, LogonStep>()
                {
                    Mapping = new Dictionary<Repository.LogOnStep, LogonStep>
                                  {
                                      {Repository.LogOnStep.Brokering, LogonStep.Brokering},
                                      {Repository.LogOnStep.VMStart, LogonStep.VMStart},
                                      {Repository.LogOnStep.Hdx, LogonStep.HDXConnection},
                                      {Repository.LogOnStep.Authentication, LogonStep.Authentication},
                                      {Repository.LogOnStep.Gpos, LogonStep.GPOs},
                                      {Repository.LogOnStep.LogOnScripts, LogonStep.LogonScripts},
                                      {Repository.LogOnStep.ProfileLoad, LogonStep.ProfileLoad},
                                      {Repository.LogOnStep.Interactive, LogonStep.InteractiveSession}
                                  }
                };

        /// <summary>
        /// All maps to Unknown, meaning no session-support filter.
        /// </summary>
        internal static readonly SdkValueConverter<MachineType, Repository.SessionSupportCode> MachineTypeMapping =
            new SdkValueConverter<MachineType, Repository.SessionSupportCode>()
            {
                Mapping = new Dictionary<MachineType, Repository.SessionSupportCode>
                                  {
                                      {MachineType.All, Repository.SessionSupportCode.Unknown},
                                      {MachineType.VDI, Repository.SessionSupportCode.SingleSession},
                                      {MachineType.RDS, Repository.SessionSupportCode.MultiSession}
                                  }
            };

        /// <summary>
        /// Each baseline range chooses its grouping interval; a year is grouped by trimester.
        /// </summary>
        internal static readonly SdkValueConverter<LogonPerformanceBaselineTimeRange, Repository.GroupByInterval> BaselineTimeRangeMapping =
            new SdkValueConverter<LogonPerformanceBaselineTimeRange, Repository.GroupByInterval>()
            {
                Mapping = new Dictionary<LogonPerformanceBaselineTimeRange, Repository.GroupByInterval>
                                 {
                                     {LogonPerformanceBaselineTimeRange.Last7Days, Repository.GroupByInterval.Day},
                                     {LogonPerformanceBaselineTimeRange.Last4Weeks, Repository.GroupByInterval.Week},
                                     {LogonPerformanceBaselineTimeRange.Last1Year, Repository.GroupByInterval.Trimester}
                                 }
            };

        /// <summary>
        /// Values are data field paths; DesktopGroup/Name navigates to the related group's name.
        /// </summary>
        internal static readonly SdkValueConverter<DeliveryGroupStatisticsField, string> DeliveryGroupStatisticsFieldMapping =
        new SdkValueConverter<DeliveryGroupStatisticsField, string>()
        {
            Mapping = new Dictionary<DeliveryGroupStatisticsField, string>
                                 {
                                     {DeliveryGroupStatisticsField.Name, "DesktopGroup/Name"},
                                     {DeliveryGroupStatisticsField.AverageNumberOfHoursPerUserPerDay, "AverageHoursPerDay"},
                                     {DeliveryGroupStatisticsField.AverageNumberOfSessions, "AverageSessionCount"},
                                     {DeliveryGroupStatisticsField.AverageNumberOfUsers, "AverageUserCount"},
                                     {DeliveryGroupStatisticsField.MaxNumberOfUsers, "PeakUserCount"},
                                     {DeliveryGroupStatisticsField.TotalNumberOfUniqueUsers, "UniqueUserCount"},
                                 }
        };

        /// <summary>
        /// Duration fields keep the names given here even though console fields say minutes and
        /// data fields say hours.
        /// </summary>
        internal static readonly SdkValueConverter<HostedAppsUsageStatisticsField, string> HostedAppsUsageStatisticsFieldMapping =
        new SdkValueConverter<HostedAppsUsageStatisticsField, string>()
        {
            Mapping = new Dictionary<HostedAppsUsageStatisticsField, string>
                                 {
                                     {HostedAppsUsageStatisticsField.AppName, "ApplicationName"},
                                     {HostedAppsUsageStatisticsField.FolderPath, "ApplicationFolder"},
                                     {HostedAppsUsageStatisticsField.MaxConcurrentInstances,"PeakConcurrentApplicationInstances"},
                                     {HostedAppsUsageStatisticsField.TotalDistinctUsers, "DistinctUsers"},
                                     {HostedAppsUsageStatisticsField.TotalInstances,"TotalApplicationInstances"},
                                     {HostedAppsUsageStatisticsField.TotalLaunches, "TotalApplicationLaunches"},
                                     {HostedAppsUsageStatisticsField.TotalUsageDurationInMinutes, "ApplicationUsageDurationInHours"},
                                 }
        };

        /// <summary>
        /// This is the per-user version of the hosted application field table. Four of its path
        /// strings are the same as in HostedAppsUsageStatisticsFieldMapping
        /// (PeakConcurrentApplicationInstances, TotalApplicationInstances,
        /// TotalApplicationLaunches, ApplicationUsageDurationInHours), so renaming one of those
        /// data fields means updating both tables. AverageApplicationUsageInHours appears only
        /// here, and UserName maps to a field of the same name. The table has no folder or
        /// distinct-user entries, so those columns from the other table have no mapping for this
        /// field type.
        /// </summary>
        internal static readonly SdkValueConverter<UserBasedHostedAppUsageStatisticsField, string> UserBasedHostedAppUsageStatisticsFieldMapping =
        new SdkValueConverter<UserBasedHostedAppUsageStatisticsField, string>()
        {
            Mapping = new Dictionary<UserBasedHostedAppUsageStatisticsField, string>
                                 {
                                     {UserBasedHostedAppUsageStatisticsField.UserName, "UserName"},
                                     {UserBasedHostedAppUsageStatisticsField.MaxConcurrentAppInstances,"PeakConcurrentApplicationInstances"},
                                     {UserBasedHostedAppUsageStatisticsField.TotalAppInstances,"TotalApplicationInstances"},
                                     {UserBasedHostedAppUsageStatisticsField.TotalAppLaunches, "TotalApplicationLaunches"},
                                     {UserBasedHostedAppUsageStatisticsField.TotalAppUsageDurationInMinutes, "ApplicationUsageDurationInHours"},
                                     {UserBasedHostedAppUsageStatisticsField.AverageAppUsageDurationInMinutes, "AverageApplicationUsageInHours"},
                                 }
        };

        /// <summary>
        /// Desktop OS machines report connection states; server OS machines below report InUse
        /// instead.
        /// </summary>
        internal static readonly SdkValueConverter<DesktopOSVMUsageStatisticsField, string> DesktopOSVMUsageStatisticsFieldMapping =
        new SdkValueConverter<DesktopOSVMUsageStatisticsField, string>()
        {
            Mapping = new Dictionary<DesktopOSVMUsageStatisticsField, string>
                                 {
                                     {DesktopOSVMUsageStatisticsField.Available, "DesktopsAvailable"},
                                     {DesktopOSVMUsageStatisticsField.Connected,"DesktopsConnected"},
                                     {DesktopOSVMUsageStatisticsField.DeliveryGroupName, "DeliveryGroupName"},
                                     {DesktopOSVMUsageStatisticsField.Disconnected, "DesktopsDisconnected"},
                                     {DesktopOSVMUsageStatisticsField.Preparing,"DesktopsPreparing"},
                                     {DesktopOSVMUsageStatisticsField.Unavailable,"DesktopsUnavailable"},
                                     {DesktopOSVMUsageStatisticsField.Unregistered, "DesktopsUnregistered"},
                                 }
        };

        /// <summary>
        /// This table shares four path strings with the desktop OS table (DesktopsAvailable,
        /// DesktopsUnavailable, DesktopsUnregistered, DeliveryGroupName), so renaming any of them
        /// in the data model means updating both tables. It has no entries for Preparing, Connected
        /// or Disconnected. The only path that belongs to this table alone is DesktopsInUse.
        /// </summary>
        internal static readonly SdkValueConverter<ServerOSVMUsageStatisticsField, string> ServerOSVMUsageStatisticsFieldMapping =
        new SdkValueConverter<ServerOSVMUsageStatisticsField, string>()
        {
            Mapping = new Dictionary<ServerOSVMUsageStatisticsField, string>
                                 {
                                     {ServerOSVMUsageStatisticsField.Available, "DesktopsAvailable"},
                                     {ServerOSVMUsageStatisticsField.InUse,"DesktopsInUse"},
                                     {ServerOSVMUsageStatisticsField.DeliveryGroupName, "DeliveryGroupName"},
                                     {ServerOSVMUsageStatisticsField.Unavailable,"DesktopsUnavailable"},
                                     {ServerOSVMUsageStatisticsField.Unregistered, "DesktopsUnregistered"},
                                 }
        };
    }
}
