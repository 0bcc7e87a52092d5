/*
 * Holds the key string "LicenseServerUri".
 */
namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    internal static class StringConstants
    {
        internal const string LicensingServerUri = "LicenseServerUri";
    }
}       
