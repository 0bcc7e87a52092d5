/*
 * Declares enums for client, connection, desktop and session kinds; only ClientType has Unknown as
 * its zero default.
 */
namespace Obrotro.Dmc.WebService
{
    public enum ClientType
    {
        Unknown,
        WI,
        PNAgent
    }

    public enum ConnectionType
    {
        Hdx,
        Rdp,
        Console,
        Unknown
    }

    public enum DesktopType
    {
        All,
        VDI,
        RemotePC,
        RDS,
        Unknown
    }

    public enum FMASessionType
    {
        VDI,
        RDS
    }
}
