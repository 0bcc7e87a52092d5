/*
 * Machine power states, including transitional ones like TurningOn, as explicit integers; zero,
 * Unknown, is the default.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum PowerStateCode
    {
        Unknown = 0,
        Unavailable = 1,
        Off = 2,
        On = 3,
        Suspended = 4,
        TurningOn = 5,
        TurningOff = 6,
        Suspending = 7,
        Resuming = 8,
        Unmanaged = 9,
        NotSupported = 10
    }
}
