/*
 * Disconnect reasons; only UserInitiated differs from the default Unknown, zero.
 */
namespace Obrotro.Monitoring.Repository.Enums
{
    public enum SessionDisconnectCode
    {
        Unknown = 0,
        UserInitiated = 1
    }
}
