/*
 * Service type identifiers. Some values differ from their constant names: Hosting is "Hyp", Mcs is
 * "Prov", Identity is "Acct".
 */
namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    internal static class ServiceTypeConstants
    {
        internal const string Config = "Config";
        internal const string Broker = "Broker";
        internal const string Hosting = "Hyp";
        internal const string Admin = "Admin";
        internal const string Log = "Log";
        internal const string Mcs = "Prov";
        internal const string Monitor = "Monitor";
        internal const string Identity = "Acct";
    }
}
