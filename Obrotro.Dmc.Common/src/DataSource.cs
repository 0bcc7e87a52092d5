namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// The kinds of data source the console reads from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>The broker service.</summary>
        Broker,

        /// <summary>The configuration logging service.</summary>
        CL,

        /// <summary>A virtual desktop agent.</summary>
        VDA,

        /// <summary>A farm reached through the farm SDK service.</summary>
        XA,

        /// <summary>A farm server.</summary>
        XenApp
    }
}
