/*
 * String constants for the two interface types, SDK and OData.
 */
namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    internal static class InterfaceTypeConstants
    {
        internal const string SDK = "SDK";
        internal const string OData = "OData";
    }
}
