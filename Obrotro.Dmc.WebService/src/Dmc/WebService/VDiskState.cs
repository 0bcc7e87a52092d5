namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The state of a virtual disk.
    /// </summary>
    public enum VDiskState
    {
        /// <summary>
        /// Zero is the default, so an uninitialized state reads as Unavailable.
        /// </summary>
        Unavailable = 0,
        Ok = 1,
        UpdateInProgress = 2,
        /// <summary>
        /// New states should take the next free number.
        /// </summary>
        NotActive = 3
    }
}
