using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.WebUI
{
    /// <summary>
    /// Handles the logoff from the service.
    /// </summary>
    public partial class UserLogOff : System.Web.UI.Page
    {
        public static void PerformServiceLogOff()
        {
            // A new service proxy is created for each call, so no state is shared between
            // log-offs.
            IConsoleService consoleService = new ConsoleService();
            consoleService.LogOff();
        }
    }
}
