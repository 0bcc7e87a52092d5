/*
 * Holds internal string identifiers for products and licensing models, shared across this
 * assembly.
 */
namespace Obrotro.Dmc.Connector.Licensing
{
    internal static class LicensingDefinitions
    {
        internal const string XdtProductId = "XDT";

        internal const string MpsProductId = "MPS";

        internal const string UserDeviceLicModelId = "UserDevice";

        internal const string ConcurrentLicModelId = "Concurrent";

        /// <summary>
        /// Short codes, kept separate from the full model identifiers above.
        /// </summary>
        internal const string UD = "UD";

        internal const string CCS = "CCS";

        internal const string CCU = "CCU";
    }
}
