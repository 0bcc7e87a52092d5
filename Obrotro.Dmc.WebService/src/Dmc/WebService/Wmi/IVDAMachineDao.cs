using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Vda.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Obrotro.Dmc.WebService.Wmi
{
    /// <summary>
    /// Provides a contract for retrieving data from the VDA. Full data for a single VDA.
    /// </summary>
    public interface IVDAMachineDao
    {
        /// <summary>
        /// Gets the hardware spec of the VDA.
        /// </summary>
        /// <param name="diskSizeRequired">A flag that indicates if capacity details. of all drive required(i.e. when SVM is opened).</param>
        /// <returns>The hardware spec instance for the VDA.</returns>
        HardwareSpec GetHardwareSpec(bool diskSizeRequired);


        /// <summary>
        /// Gets the performance counters for hardware spec of the VDA.
        /// </summary>
        /// <returns>The hardware spec instance for the VDA with performance counters.</returns>
        HardwareSpec GetPerfCountersForHardwareSpec();


        /// <summary>
        /// Gets the dynamic parameters of the physical disks of the VDA.
        /// </summary>
        /// <returns>The disk operation spec instance for the VDA.</returns>
        DiskOperationSpec GetDiskOperationSpec();


        /// <summary>
        /// Gets the dynamic parameters of the physical disks of the VDA with performance counters.
        /// </summary>
        /// <returns>The disk operation spec instance for the VDA with performance counters.</returns>
        DiskOperationSpec GetPerfCountersForDiskOperationSpec();


        /// <summary>
        /// Gets the XA profile statistics.
        /// </summary>
        /// <param name="sinceUtc">The since utc.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="sessionId">The session id.</param>
        ProfileStatistics GetXAProfileStatistics(DateTime sinceUtc, string userName, int sessionId);

        /// <summary>
        /// Gets the desktop personalization data.
        /// </summary>
        /// <param name="desktop">The desktop.</param>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="isPvdMachine">if set to <c>true</c> [is PVD machine].</param>
        /// <param name="resetVDiskAuthorized">if set to <c>true</c> [reset v disk authorized].</param>
        /// <param name="personalizationData">The personalization data.</param>
        void GetDesktopPersonalizationData(CacheMachineData desktop, string sessionId, bool isPvdMachine,
            bool resetVDiskAuthorized, DesktopPersonalizationData personalizationData);

        /// <summary>
        /// Gets the upm session parameters.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        ProfileSessionInfo GetUpmSessionParameters(string sessionId);

        /// <summary>
        /// Gets the policies.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="sessionId">The session identifier.</param>
        ObrotroPolicyData GetPolicies(string userName, int sessionId);

        /// <summary>
        /// Gets the policies.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        ObrotroPolicyData GetPolicies(int sessionId);

        /// <summary>
        /// Gets the v disk statistics.
        /// </summary>
        /// <param name="checkVDiskAvailable">if set to <c>true</c> [check v disk available].</param>
        ObrotroPvDPoolData GetVDiskStatistics(bool checkVDiskAvailable);

        /// <summary>
        /// Gets the metric value.
        /// </summary>
        /// <param name="metric">The metric.</param>
        ulong GetMetricValue(Metric metric);

        /// <summary>
        /// Gets the ica latency.
        /// </summary>
        /// <param name="sessionName">Name of the session.</param>
        /// <param name="userName">Name of the user.</param>
        long GetIcaLatency(string sessionName, string userName);


        /// <summary>
        /// Gets the performance counters for ICA latency.
        /// </summary>
        /// <param name="sessionName">The name of the session.</param>
        /// <param name="userName">The username.</param>
        /// <returns>ICA latency of the port.</returns>
        long GetPerfCountersForIcaLatency(string sessionName, string userName);

        /// <summary>
        /// Gets the VDAgent ICA latency.
        /// </summary>
        /// <param name="multipleSession">if set to <c>true</c> [multiple session].</param>
        /// <param name="userName">Name of the user.</param>
        /// <returns>the ica latency</returns>
        long GetIcaLatency(bool multipleSession, string userName);

        /// <summary>
        /// Gets the v disk information.
        /// </summary>
        ObrotroPvDInfo GetVDiskInfo();

        /// <summary>
        /// Resets the v disk.
        /// </summary>
        int ResetVDisk();

        /// <summary>
        /// Gets the running applications data.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        Collection<RunningApplication> GetRunningApplicationsData(string sessionId);

        /// <summary>
        /// Gets the running processes data.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        Collection<RunningProcess> GetRunningProcessesData(string sessionId);

        /// <summary>
        /// Ends the application.
        /// </summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="sessionId">The session identifier.</param>
        int EndApplication(string applicationId, string sessionId);

        /// <summary>
        /// Gets the RA connection string.
        /// </summary>
        /// <param name="sessionId">The session identifier.</param>
        string GetRAConnectionString(string sessionId);

        /// <summary>
        /// Ends the process.
        /// </summary>
        /// <param name="processId">The process identifier.</param>
        int EndProcess(string processId);

        /// <summary>
        /// Gets the application icon.
        /// </summary>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="sessionId">The session identifier.</param>
        byte[] GetApplicationIcon(string applicationId, string sessionId);

        /// <summary>
        /// Runs a VDA query
        /// </summary>
        /// <param name="query">Query string</param>
        /// <param name="wqlUri">WQL URI</param>
        /// <param name="useWinRM">Receives a value indicating whether WinRM is used to query the VDA (true).
        /// Otherwise, WinMgmt is used.</param>
        /// <returns>Query response</returns>
        Collection<Dictionary<string, object>> RunQuery(string query, string wqlUri, out bool useWinRM);

        /// <summary>
        /// Retrieves the response data from a remote object.
        /// </summary>
        /// <param name="namespaceName">The name of the namespace where the invoked method is defined.</param>
        /// <param name="invokeMethod">The name of the method to invoke.</param>
        /// <param name="callData">A dictionary that contains the parameters of the invoked method and
        /// their corresponding values.</param>
        /// <param name="useWinRM">Receives a value indicating whether WinRM is used to invoke the method.
        /// Otherwise, WMI is used.</param>
        /// <returns>A collection of NameValue pairs that represents a data object returned by the remote object.
        /// This data object is created by serializing the few selected simple type properties of the remote object.</returns>
        Dictionary<string, object> CallInvoke(string namespaceName, string invokeMethod,
            Dictionary<string, string> callData, out bool useWinRM);
        
        /// <summary>
        /// Gets the roundtrip value
        /// </summary>
        /// <param name="sessionId">Session Id of the VDA</param>
        /// <returns>Returns the Roundtrip time of the session</returns>
        long GetRoundtripTime(int sessionId);
    }

    /// <summary>
    /// Names shared by the WMI and performance counter readers. The values are matched exactly
    /// against names on the remote machine, so changing the text breaks the lookup rather than
    /// renaming anything.
    /// </summary>
    internal static class StringConstants
    {
        /// <summary>
        /// Splits lists of items.
        /// </summary>
        internal const string Delimiter = ";";
        /// <summary>
        /// Splits the parts within one item.
        /// </summary>
        internal const string Separator = ":";

        #region For Wmi
        /// <summary>
        /// Windows performance counter category for physical disks.
        /// </summary>
        internal const string PhysicalDisk = "PhysicalDisk";
        internal const string DiskSize = "DiskSize";
        /// <summary>
        /// Counter read from the PhysicalDisk category.
        /// </summary>
        internal const string DiskQueueLength = "Current Disk Queue Length";
        /// <summary>
        /// Instance name of the Idle process in the Process category.
        /// </summary>
        internal const string Idle = "Idle";
        /// <summary>
        /// Process counter that gives the process id of each instance. Instance names are not
        /// unique, so this id is what ties an instance to a real process.
        /// </summary>
        internal const string IdProcess = "ID Process";
        /// <summary>
        /// Has the same text as PercentProcessorTime. Both exist so the WMI path and the common
        /// path can be changed separately.
        /// </summary>
        internal const string ProcessArg = "% Processor Time";
        /// <summary>
        /// Windows performance counter category for processors.
        /// </summary>
        internal const string Processor = "Processor";
        /// <summary>
        /// Windows performance counter category for memory.
        /// </summary>
        internal const string SystemMemory = "Memory";
        internal const string TotalPhysicalMemory = "Total Physical Memory";
        /// <summary>
        /// Instance name that sums all instances of a category, such as all processors or all
        /// disks, rather than one of them.
        /// </summary>
        internal const string Total = "_Total";
        internal const string ObrotroProfileManagement = "Obrotro Profile Management";
        internal const string LogOnDuration = "Logon Duration";
        internal const string ProfilePath = "Obrotro Profile Path";
        /// <summary>
        /// Windows performance counter category for processes.
        /// </summary>
        internal const string Process = "Process";
        internal const string UserName = "User Name";
        internal const string vCPU = "vCPU";
        /// <summary>
        /// Private working set of a process. It leaves out pages shared with other processes, so
        /// the values of several processes can be added up.
        /// </summary>
        internal const string MemoryArg = "Working Set - Private";
        #endregion

        #region Common

        /// <summary>
        /// Counter in the Memory category, in bytes.
        /// </summary>
        internal const string AvailableMemoryBytes = "Available Bytes";
        /// <summary>
        /// Counter in the PhysicalDisk category, in seconds per transfer rather than milliseconds.
        /// </summary>
        internal const string AverageDiskTransfer = "Avg. Disk sec/Transfer";
        /// <summary>
        /// Performance counter category that holds the ICA latency values for each session.
        /// </summary>
        internal const string ICALatency = "ICA Session";
        /// <summary>
        /// Counter read from the ICA Session category.
        /// </summary>
        internal const string LastRecordedICALatency = "Latency - Last Recorded";
        internal const string PercentProcessorTime = "% Processor Time";

        #endregion
    }
}
