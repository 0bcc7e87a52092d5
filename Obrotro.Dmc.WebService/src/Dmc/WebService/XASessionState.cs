/*
 * Names fifteen XA session states with explicit values 0 to 14; Unknown is 0, so a default or
 * unset value reads as Unknown.
 */
namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// The state of an XA session.
    /// </summary>
    public enum XASessionState
    {
        Unknown = 0,
        Active = 1,
        Connected = 2,
        Connecting = 3,
        Shadowing = 4,
        Disconnected = 5,
        Idle = 6,
        Listening = 7,
        Resetting = 8,
        Down = 9,
        Initializing = 10,
        Stale = 11,
        Licensed = 12,
        Unlicensed = 13,
        Reconnected = 14
    }
}
