namespace Obrotro.Dmc.Hdx
{
    /// <summary>
    /// Enumeration of broken down static sections of HDX much like Sessions to be used in filtering within the Hdx Service
    /// </summary>
    public enum HdxInfoSection
    {
        /// <summary>
        /// Errors raised by channel metrics
        /// </summary>
        Errors,

        /// <summary>
        /// Warnings raised by channel metrics
        /// </summary>
        Warnings,

        /// <summary>
        /// Hints raised by channel metrics
        /// </summary>
        Hints,

        /// <summary>
        /// Channel status
        /// </summary>
        Status,

        /// <summary>
        /// Server-Side rendering settings
        /// </summary>
        ServerSideRenderedUrls,

        /// <summary>
        /// Server mapped printers data
        /// </summary>
        MappedPrinters,

        /// <summary>
        /// Client devices
        /// </summary>
        Devices,

        /// <summary>
        /// Redirection rules data
        /// </summary>
        RedirectionRules,

        /// <summary>
        /// Component Versions
        /// </summary>
        ComponentVersions
    }
}
