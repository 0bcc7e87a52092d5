using System;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Version checks that choose between the code paths for older and newer services and agents.
    /// </summary>
    public static class VersionUtil
    {
        /// <summary>
        /// The first controller service version of the "Arthur" release.
        /// </summary>
        private static readonly Version ArthurVersion = new Version(7, 5);

        /// <summary>
        /// The first agent version whose channel data this program reads with its current providers.
        /// </summary>
        private static readonly Version CompatibleAgentVersion = new Version(7, 0);

        /// <summary>
        /// Gets the version of this program, which it sends to the controller services as its
        /// SDK client version.
        /// </summary>
        /// <returns>The version of the Obrotro.Dmc.Common assembly.</returns>
        public static Version GetDirectorVersion()
        {
            return typeof(VersionUtil).Assembly.GetName().Version;
        }

        /// <summary>
        /// Tells whether a service is older than the "Arthur" release. A service that reported no
        /// version is taken to be current.
        /// </summary>
        /// <param name="version">The service version, or null.</param>
        /// <returns>True if the service is older than "Arthur".</returns>
        public static bool IsVersionBelowArthur(Version version)
        {
            return version != null && version < ArthurVersion;
        }

        /// <summary>
        /// Tells whether an agent is new enough for the current channel providers. An agent that
        /// reported no version is taken to be current.
        /// </summary>
        /// <param name="version">The agent version, or null.</param>
        /// <returns>True if the current providers apply.</returns>
        public static bool IsVersionCompatible(Version version)
        {
            return version == null || version >= CompatibleAgentVersion;
        }
    }
}
