namespace Obrotro.Dmc.WebService
{
  /// <summary>
  /// Represents the grace state of the license server
  /// </summary>
  public enum LicenseGraceState
  {
    /// <summary>
    /// The license has not been granted
    /// </summary>
    NotActive = 0,

    /// <summary>
    /// The license server is in Outofbox grace period
    /// </summary>
    InOutOfBoxGracePeriod = 1,

    /// <summary>
    /// The license server is in Supplemental grace period
    /// </summary>
    InSupplementalGracePeriod = 2,

    /// <summary>
    /// The license server is in Emergency grace period
    /// </summary>
    InEmergencyGracePeriod = 3,

    /// <summary>
    /// The license server is in outofbox expired state
    /// </summary>
    OutOfBoxGracePeriodExpired = 4,

    /// <summary>
    /// The license server is in Supplemental expired Failback period
    /// </summary>
    SupplementalGracePeriodExpired = 5,

    /// <summary>
    /// The license server is in emegency expired failback period
    /// </summary>
    EmergencyGracePeriodExpired = 6,

    /// <summary>
    /// The license server state is unknown(default case)
    /// </summary>
    Unknown =7

    }

  /// <summary>
  /// Reperesents the event codes related to License server event
  /// </summary>
  public enum LicenseServerAlertType
  {
    /// <summary>
    /// The Alert alert type may typically indicate that the license is approaching its expiration.
    /// The Alert level is defined as more important than Information but not as critical. The predominant 
    /// color is yellow.
    /// </summary>
    Alert=0,

    /// <summary>
    /// The Alarm alert type is critical and typically indicates a usage issue that needs
    /// to be addressed. The predominant color is red.
    /// </summary>
    Alarm=1
}

  /// <summary>
   /// Represents the possible event detail names
  /// </summary>
  public enum LicenseServerEventDetailName
  {
    /// <summary>
    /// Explicit values fix each detail name's number regardless of the order of members.
    /// </summary>
    Server=0,
    Port = 1,
    ProductEdition=2,
    ProductId=3,
    Model=4,
    GraceHours=5,
    ErrorCode=6,
    User=7,
    ClientId=8,
    AllocationType=9,
    SessionSupport=10,
    Resource=11
  }
}
