namespace Obrotro.Dmc.Tests.Broker
{
    using System;

    /// <summary>
    /// Broker versions on either side of the release that changed how sessions are addressed.
    /// </summary>
    internal static class BrokerVersions
    {
        public static readonly Version PreArthur = new Version(7, 1);

        public static readonly Version PostArthur = new Version(7, 6);
    }
}
