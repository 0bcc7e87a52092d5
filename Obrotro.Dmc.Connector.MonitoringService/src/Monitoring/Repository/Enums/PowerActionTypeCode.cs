/*
 * Codes for power actions as fixed integers; zero, Unknown, is the default value.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum PowerActionTypeCode
    {
        Unknown = 0,
        PowerOn = 1,
        PowerOff = 2,
        Shutdown = 3,
        Reset = 4,
        Restart = 5,
        Suspend = 6,
        Resume = 7,
    }
}
