/*
 * Declares enums that name actions, pages and bulk operations; they hold no logic, and each
 * member's value is its zero-based position in the declaration.
 */
namespace Obrotro.Dmc.WebService
{
    public enum ActionFailureReason
    {
        Reason1,
        Reason2 
    }

    public enum AuthorizableAction
    {
        PowerControl,
        SessionControl,
        MaintenanceMode,
        SendingMessage,
        Shadowing,
        ProfileReset,
        VDiskReset,
        EndingApplication,
        EndingProcess,
        UserManagement
    }

    /// <summary>
    /// SendingMessage is 3 in AuthorizableAction but 2 here, so casting a value from one of these
    /// enums to the other would not keep its name.
    /// </summary>
    public enum AuthorizableIMAAction
    {
        LogOff,
        Disconnect,
        SendingMessage,
        Shadowing,
        EndingApplication,
        EndingProcess
    }

    public enum AuthorizablePage
    {
        Dashboard,
        HelpDesk,
        UserDetails,
        MachineDetails,
        Filters,
        Trends,
        EndpointHelpDesk,
        EndpointDetails
    }

    public enum BulkOperation
    {
        Restart,
        ForcedRestart,
        Shutdown,
        ForcedShutdown,
        Suspend,
        Resume,
        Start,
        LogOff,
        Disconnect
    }
}
