using System;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// One window entry returned by EnumerateTasks for a session.
    /// </summary>
    [DataContract]
    public class RunningApplication
    {
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// IntPtr width varies between 32 and 64 bits.
        /// </summary>
        [DataMember]
        public IntPtr WindowHandle { get; set; }

        [DataMember]
        public bool Status { get; set; }

        [DataMember]
        public int ProcessId { get; set; }

        /// <summary>
        /// Gets or sets an application type (local or remote) running in the session.
        /// </summary>
        /// <value> The application type. </value>
        [DataMember]
        public AppType ApplicationType { get; set; }
    }
}
