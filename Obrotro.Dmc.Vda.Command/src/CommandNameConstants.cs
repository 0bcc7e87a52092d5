namespace Obrotro.Dmc.Vda.Command
{
    /// <summary>
    /// Class containing the constants to store various command names
    /// </summary>
    public static class CommandNameConstants
    {
        /// <summary>
        /// PluginName to be used for all the Director commands
        /// </summary>
        public const string PluginName = "DirectorPlugin";

        /// <summary>
        /// CommandName for getting the Windows session  Id of the session
        /// </summary>
        public const string GetWindowsSessionId = "GetWindowsSessionId";

        /// <summary>
        /// CommandName for getting ICA Latency information
        /// </summary>
        public const string GetIcaLatency = "GetIcaLatency";

        /// <summary>
        /// CommandName for getting disk operation statistics
        /// </summary>
        public const string GetDiskOperationSpec = "GetDiskOperationSpec";

        /// <summary>
        /// CommandName for Director agent enumerate tasks data.
        /// </summary>
        public const string EnumerateTasks = "GetRunningApplications";

        /// <summary>
        /// CommandName for Director agent end application action.
        /// </summary>
        public const string EndApplication = "EndApplication";

        /// <summary>
        /// CommandName for Director agent application icon.
        /// </summary>
        public const string GetApplicationIcon = "GetApplicationIcon";

        /// <summary>
        /// CommandName for Director agent enumerate processes.
        /// </summary>
        public const string EnumerateProcesses = "GetRunningProcesses";

        /// <summary>
        /// CommandName for Director agent end process action.
        /// </summary>
        public const string EndProcess = "EndProcess";

        /// <summary>
        /// CommandName for Director remote assistance solution.
        /// </summary>
        public const string GetRAConnectionString = "GetRAConnectionString";
       
        /// <summary>
        /// CommandName for Machine Performance Metrics
        /// </summary>
        public const string GetMachineMetricValues = "GetMachineMetricValues";
    }
}
