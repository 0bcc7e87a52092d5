using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Vda.Command;
using Obrotro.Dmc.Vda.Command.Interface;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.DirectorVdaPlugin
{
    /// <summary>
    /// The contract that hides the serialized command exchange behind plain parameters and return
    /// values for each VDA query or action.
    /// </summary>
    public interface IDirectorVdaPluginDao
    {
        /// <summary>
        /// This methods fetches session id for a broker session
        /// </summary>
        /// <param name="brokerSessionKey">key to get session id</param>
        /// <returns>session id for the supplied session key.</returns>
        uint GetWindowsSessionId(Guid brokerSessionKey);

        /// <summary>
        /// This method loads latency dynamically from system.
        /// </summary>
        /// <param name="userName">user name</param>
        /// <returns>Latency of the machine in milliseconds.</returns>
        long GetIcaLatency(string userName);

        /// <summary>
        /// This method get the disk operation spec like average read/write rate, average disk queue length.
        /// </summary>
        /// <param name="averageDiskTransfer">Average disk transaction.</param>
        /// <param name="diskQLength">Disk queue length.</param>
        void GetDiskOperationSpec(out double averageDiskTransfer, out int diskQLength);

        /// <summary>
        /// This method fetches memory and CPU usage.
        /// </summary>
        /// <param name="percentageMemoryUsage">Percentage memory usage.</param>
        /// <param name="percentageProcessorUsage">Percentage processor usage.</param>
        void GetMachineMetricValues(out int percentageMemoryUsage, out int percentageProcessorUsage);

        /// <summary>
        /// This method fetches Running Applications
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>Running Applications</returns>
        Collection<RunningApplication> GetRunningApplicationsData(string sessionId);

        /// <summary>
        /// This methods ends the application
        /// </summary>
        /// <param name="applicationId">application which should be killed</param>
        /// <param name="sessionId">session id</param>
        /// <returns>Return status of the executed command</returns>
        int EndApplication(ulong applicationId, string sessionId);

        /// <summary>
        /// This method fetches the icon of the application
        /// </summary>
        /// <param name="applicationId">application id</param>
        /// <param name="sessionId">session id</param>
        /// <returns>icon of the application</returns>
        byte[] GetApplicationIcon(ulong applicationId, string sessionId);

        /// <summary>
        /// This method fetches Running Processes
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>Running processes</returns>
        Collection<RunningProcess> GetRunningProcessesData(string sessionId);

        /// <summary>
        /// This methods ends the process
        /// </summary>
        /// <param name="processId">process id</param>
        /// <returns>Return status of the executed command</returns>
        int EndProcess(string processId);

        /// <summary>
        /// This method fetches the RA connection string
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>RA connection string</returns>
        string GetRAConnectionString(string sessionId);
    }
    /// <summary>
    /// This class helps in retrieving data from VDA Plugin through Broker.
    /// </summary>
    public class DirectorVdaPluginDao : IDirectorVdaPluginDao
    {
        /// <summary>
        /// Broker connector used to send the metrics request.
        /// </summary>
        private ConnectorWrapper<IBrokerConnector> bc;

        /// <summary>
        /// VDA to which request has to be sent.
        /// </summary>
        private int machineId;

        /// <summary>
        /// Constructor for DirectorVdaPluginDao.
        /// </summary>
        /// <param name="machineId">Unique identifier for the VDA on which the request should be executed.</param>
        /// <param name="bc">Broker connector.</param>
        public DirectorVdaPluginDao(int machineId, ConnectorWrapper<IBrokerConnector> bc)
        {
            // Each method builds a new sync proxy from these two fields, so the DAO keeps no other
            // state between calls.
            this.bc = bc;
            this.machineId = machineId;
        }
        /// <summary>
        /// Gets the latency on the VDA for the specified user.
        /// </summary>
        /// <param name="userName">User name of the user for whom latency needs to be retrieved.</param>
        /// <returns>Latency on the VDA for the specified user.</returns>
        public long GetIcaLatency(string userName)
        {
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            GetIcaLatencyPayload payload = new GetIcaLatencyPayload { UserName = userName };
            GetIcaLatencyReply reply = directorVdaPluginSyncProxy.GetIcaLatency(payload);
            // Unlike GetWindowsSessionId, failures here are not caught, so broker or
            // deserialization exceptions reach the caller.
            return reply.Latency;
        }

        /// <summary>
        /// Gets the disk operation spec for the VDA.
        /// </summary>
        /// <param name="averageDiskTransfer">Average disk transaction.</param>
        /// <param name="diskQLength">Disk queue length.</param>
        public void GetDiskOperationSpec(out double averageDiskTransfer, out int diskQLength)
        {
            // The out parameters must be assigned before the method returns. These zeros are only
            // what the caller sees if the proxy call throws before the values below overwrite
            // them.
            averageDiskTransfer = 0;
            diskQLength = 0;
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            DiskOperationSpec diskOperationSpec = directorVdaPluginSyncProxy.GetDiskOperationSpec();
            averageDiskTransfer = diskOperationSpec.AverageDiskTransfersPerSecond;
            diskQLength = diskOperationSpec.DiskQueueLength;
        }

        /// <summary>
        /// This method loads the memory and CPU usage for a particular VDA.
        /// </summary>
        /// <param name="percentageMemoryUsage">Percentage memory usage.</param>
        /// <param name="percentageProcessorUsage">Percentage processor usage.</param>
        public void GetMachineMetricValues(out int percentageMemoryUsage, out int percentageProcessorUsage)
        {
            // These are set to 0 first to satisfy the out-parameter rule. On success they are
            // always overwritten by the reply's values.
            percentageMemoryUsage = 0;
            percentageProcessorUsage = 0;
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            MachineMetrics machineMetric = directorVdaPluginSyncProxy.GetMachineMetricValues();
            percentageMemoryUsage = machineMetric.PercentageMemoryUsage;
            percentageProcessorUsage = machineMetric.PercentageProcessorUsage;
        }

        /// <summary>
        /// This method fetches Windows Session Id for a broker session.
        /// </summary>
        /// <param name="brokerSessionKey">key to get session id</param>
        /// <returns>session id for the supplied session key.</returns>
        public uint GetWindowsSessionId(Guid brokerSessionKey)
        {
            GetWindowsSessionIdPayload payload = new GetWindowsSessionIdPayload();
            payload.BrokerSessionKey = brokerSessionKey;
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            try
            {
                // Only this lookup is wrapped in a handler. Any exception from serialization, the
                // broker or deserialization is logged, and the method falls through to return 0.
                GetWindowsSessionIdReply reply = directorVdaPluginSyncProxy.GetWindowsSessionId(payload);
                return reply.WindowsSessionId;
            }
            catch (Exception ex)
            {
                Log.TraceEntryExit("Exception in getting WindowsSessionId {0}", ex.Message);
            }

            // Reached only after an exception, so callers receive 0 both when the lookup fails and
            // when the VDA actually reports session 0.
            return 0;
        }

        /// <summary>
        /// This method fetches Running Applications
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>Running Applications</returns>
        public Collection<RunningApplication> GetRunningApplicationsData(string sessionId)
        {
            Collection<RunningApplication> applications = null;
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            EnumerateTasksPayload payload = new EnumerateTasksPayload { SessionId = sessionId };
            // The collection is returned exactly as deserialized. Whether it can be null or empty
            // depends on what the VDA sends.
            applications = directorVdaPluginSyncProxy.EnumerateTasks(payload);
            return applications;
        }

        /// <summary>
        /// This methods ends the application
        /// </summary>
        /// <param name="applicationId">application which should be killed</param>
        /// <param name="sessionId">session id</param>
        /// <returns>Return status of the executed command</returns>
        public int EndApplication(ulong applicationId, string sessionId)
        {
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            EndApplicationPayload payload = new EndApplicationPayload { ApplicationId = applicationId, SessionId = sessionId };
            EndApplicationReply reply = directorVdaPluginSyncProxy.EndApplication(payload);
            // The VDA's error code is passed through unchanged. This method does no interpretation
            // of it.
            return reply.ErrorCode;
        }

        /// <summary>
        /// This method fetches the icon of the application
        /// </summary>
        /// <param name="applicationId">application id</param>
        /// <param name="sessionId">session id</param>
        /// <returns>icon of the application</returns>
        public byte[] GetApplicationIcon(ulong applicationId, string sessionId)
        {
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            GetApplicationIconPayload payload = new GetApplicationIconPayload { ApplicationId = applicationId, SessionId = sessionId };
            GetApplicationIconReply reply = directorVdaPluginSyncProxy.GetApplicationIcon(payload);
            // The icon is returned as the raw bytes from the reply, with no decoding here.
            return reply.Icon;
        }

        /// <summary>
        /// This method fetches Running Processes
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>Running processes</returns>
        public Collection<RunningProcess> GetRunningProcessesData(string sessionId)
        {
            Collection<RunningProcess> processes = null;
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            EnumerateTasksPayload payload = new EnumerateTasksPayload { SessionId = sessionId };
            // Processes are enumerated with the same session-id payload type as applications, but
            // through a different command.
            processes = directorVdaPluginSyncProxy.EnumerateProcesses(payload);
            return processes;
        }

        /// <summary>
        /// This methods ends the process
        /// </summary>
        /// <param name="processId">process id</param>
        /// <returns>Return status of the executed command</returns>
        public int EndProcess(string processId)
        {
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            // The process id arrives as a string and is parsed with the current culture. A null,
            // non-numeric or out-of-range value throws before any command is sent, for example
            // "abc" throws FormatException.
            EndProcessPayload payload = new EndProcessPayload { ProcessId = int.Parse(processId, CultureInfo.CurrentCulture) };
            EndProcessReply reply = directorVdaPluginSyncProxy.EndProcess(payload);
            return reply.ErrorCode;
        }

        /// <summary>
        /// This method fetches the RA connection string
        /// </summary>
        /// <param name="sessionId">session id</param>
        /// <returns>RA connection string</returns>
        public string GetRAConnectionString(string sessionId)
        {
            IDirectorPluginSyncInterface directorVdaPluginSyncProxy = new DirectorVdaPluginSyncProxy(machineId, this.bc);
            GetRAConnectionStringPayload payload = new GetRAConnectionStringPayload { SessionId = sessionId };
            GetRAConnectionStringReply reply = directorVdaPluginSyncProxy.GetRAConnectionString(payload);
            // Only the string is returned; the rest of the reply object is discarded here.
            return reply.RAConnectionString;
        }
    }
}
