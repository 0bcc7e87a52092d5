/*
 * Holds eight string constants whose names match the AuthorizablePage members, apart from the
 * casing of Helpdesk; because they are const, their text is compiled into each place that uses
 * them.
 */
namespace Obrotro.Dmc.WebService
{
    internal static class DAPageConstants
    {
        internal const string Dashboard = "Director:GetDashboard";
        internal const string Helpdesk = "Director:GetHelpDesk";
        internal const string UserDetails = "Director:GetUserDetails";
        internal const string MachineDetails = "Director:GetMachineDetails";
        internal const string Filters = "Director:GetSliceAndDice";
        internal const string Trends = "Director:GetTrends";
        internal const string EndpointHelpdesk = "Director:GetClientHelpDesk";
        internal const string EndpointDetails = "Director:GetClientDetails";
    }
}
