  namespace Obrotro.Dmc.WebService
  {

  /// <summary>
  /// Represent the features for which licensing is important
  /// </summary>
  public enum LicensableFeature
  {
    /// <summary>
    /// The extended timerange feature.
    /// </summary>
    ExtendedTimeRange = 0,

    /// <summary>
    /// The Vdi Machines feature.
    /// </summary>
    VDIMachines = 1,

    /// <summary>
    /// The Rds Machines feature.
    /// </summary>
    RDSMachines = 2,

    /// <summary>
    /// The Hosted App Usage feature.
    /// </summary>
    HostedAppsUsage = 3     
  }
}
