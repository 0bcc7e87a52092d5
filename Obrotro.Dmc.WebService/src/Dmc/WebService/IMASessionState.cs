using System.Xml.Serialization;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Represents the IMA session states.
    /// </summary>
    /// <remarks>
    /// See http://support.microsoft.com/kb/243377.
    /// </remarks>
    public enum IMASessionState
    {
        Unknown = 0,

        /// <summary>
        /// Active and Connected have distinct values, so they can be told apart
        /// after conversion.
        /// </summary>
        Active = 1,
        Connected = 2,

        /// <summary>
        /// The remaining values are explicit, so they stay fixed when members are reordered.
        /// </summary>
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
