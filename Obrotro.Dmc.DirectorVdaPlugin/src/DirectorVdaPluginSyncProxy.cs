using System;
using System.Collections.ObjectModel;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.Broker;
using Obrotro.Dmc.Common.Utilities;
using Obrotro.Dmc.Vda.Command;
using Obrotro.Dmc.Vda.Command.Interface;

namespace Obrotro.Dmc.DirectorVdaPlugin
{
    /// <summary>
    /// This class helps in retrieving data from VDA Plugin through Broker.
    /// </summary>
    public class DirectorVdaPluginSyncProxy : IDirectorPluginSyncInterface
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
        /// Constructor for DirectorVdaPluginSyncProxy.
        /// </summary>
        /// <param name="machineId">Unique identifier for the VDA on which the request should be executed.</param>
        /// <param name="bc">Broker connector.</param>
        public DirectorVdaPluginSyncProxy(int machineId, ConnectorWrapper<IBrokerConnector> bc)
        {
            // The broker wrapper and machine id are fixed at construction, so every command from
            // this instance goes to the same VDA.
            this.bc = bc;
            this.machineId = machineId;
        }

        /// <summary>
        /// This methods fetches session id for a broker session
        /// </summary>
        /// <param name="payload">key request to get session id</param>
        /// <returns>session id for the supplied session key.</returns>
        public GetWindowsSessionIdReply GetWindowsSessionId(GetWindowsSessionIdPayload payload)
        {
            Log.TraceEntryExit(" GetWindowsSessionId() is called...");
            // The payload is serialized before the broker call, so a payload that cannot be
            // serialized fails here, before anything is sent to the VDA.
            byte[] packet = SerializerUtil.SerializePayload<GetWindowsSessionIdPayload>(payload);
            string commandName = "GetWindowsSessionId";
            // The command name and the "DirectorPlugin" target select the handler on the VDA, so
            // both must match what the plugin registers there. Guid.Empty is passed as the last
            // argument for every command in this class.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            // The reply bytes are deserialized as the type this method expects. If the VDA answers
            // with another shape, the failure surfaces here rather than in the broker call.
            GetWindowsSessionIdReply reply = SerializerUtil.DeserializePayload<GetWindowsSessionIdReply>(responsePacket);
            Log.TraceEntryExit(" GetWindowsSessionId() is returning...");
            return reply;
        }

        /// <summary>
        /// This method loads latency dynamically from system.
        /// </summary>
        /// <param name="payload">latency request to get latency.</param>
        /// <returns>Latency of the machine in milliseconds.</returns>
        public GetIcaLatencyReply GetIcaLatency(GetIcaLatencyPayload payload)
        {
            Log.TraceEntryExit(" GetIcaLatency() is called...");
            string commandName = "GetIcaLatency";
            byte[] packet = SerializerUtil.SerializePayload<GetIcaLatencyPayload>(payload);
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            GetIcaLatencyReply reply = SerializerUtil.DeserializePayload<GetIcaLatencyReply>(responsePacket);
            Log.TraceEntryExit(" GetIcaLatency() is returning...");
            return reply;
        }

        /// <summary>
        /// This method fetches operation spec of a VDA like average read/write rate, average disk queue length.
        /// </summary>
        /// <returns>Disk operation spec.</returns>
        public DiskOperationSpec GetDiskOperationSpec()
        {
            Log.TraceEntryExit(" GetDiskOperationSpec() is called...");
            string commandName = "GetDiskOperationSpec";
            // This command takes no input, so an empty byte array is sent in place of a serialized
            // payload.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, new byte[0], Guid.Empty));
            DiskOperationSpec diskOperationSpec = SerializerUtil.DeserializePayload<DiskOperationSpec>(responsePacket);
            Log.TraceEntryExit(" GetDiskOperationSpec() is returning...");
            return diskOperationSpec;
        }

        /// <summary>
        /// This method fetches memory and CPU usage of a VDA.
        /// </summary>
        /// <returns>Machine metrics.</returns>
        public MachineMetrics GetMachineMetricValues()
        {
            Log.TraceEntryExit(" GetMachineMetricValues() is called...");
            string commandName = "GetMachineMetricValues";
            // Like the disk query, this command sends an empty byte array because it carries no
            // parameters.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, new byte[0], Guid.Empty));
            MachineMetrics machineMetric = SerializerUtil.DeserializePayload<MachineMetrics>(responsePacket);
            Log.TraceEntryExit(" GetMachineMetricValues() is returning...");
            return machineMetric;
        }

        /// <summary>
        /// This method fetches Running Applications
        /// </summary>
        /// <param name="payload">running application request to get running applications.</param>
        /// <returns>Running Applications</returns>
        public Collection<RunningApplication> EnumerateTasks(EnumerateTasksPayload payload)
        {
            Log.TraceEntryExit(" EnumerateTasks() is called...");
            // The wire command name differs from the method name, so renaming either one does not
            // change the other.
            string commandName = "GetRunningApplications";
            byte[] packet = SerializerUtil.SerializePayload<EnumerateTasksPayload>(payload);
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            // The reply is read as a whole collection of running applications, not wrapped in a
            // reply object the way the single-value commands are.
            Collection<RunningApplication> reply = SerializerUtil.DeserializePayload<Collection<RunningApplication>>(responsePacket);
            Log.TraceEntryExit(" EnumerateTasks() is returning...");
            return reply;
        }

        /// <summary>
        /// This methods ends the application
        /// </summary>
        /// <param name="payload">end application request to terminate an application.</param>
        /// <returns>Return status of the executed command</returns>
        public EndApplicationReply EndApplication(EndApplicationPayload payload)
        {
            Log.TraceEntryExit(" EndApplication() is called...");
            string commandName = "EndApplication";
            byte[] packet = SerializerUtil.SerializePayload<EndApplicationPayload>(payload);
            // This call asks the VDA to terminate an application. The broker call is synchronous,
            // so it returns only once the VDA has replied.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            EndApplicationReply reply = SerializerUtil.DeserializePayload<EndApplicationReply>(responsePacket);
            Log.TraceEntryExit(" EndApplication() is returning...");
            return reply;
        }

        /// <summary>
        /// This method fetches the icon of the application
        /// </summary>
        /// <param name="payload">application icon request to get application icon.</param>
        /// <returns>icon of the application</returns>
        public GetApplicationIconReply GetApplicationIcon(GetApplicationIconPayload payload)
        {
            Log.TraceEntryExit(" GetApplicationIcon() is called...");
            string commandName = "GetApplicationIcon";
            byte[] packet = SerializerUtil.SerializePayload<GetApplicationIconPayload>(payload);
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            GetApplicationIconReply reply = SerializerUtil.DeserializePayload<GetApplicationIconReply>(responsePacket);
            Log.TraceEntryExit(" GetApplicationIcon() is returning...");
            return reply;
        }

        /// <summary>
        /// This method fetches Running Processes
        /// </summary>
        /// <param name="payload">process request to get running processes.</param>
        /// <returns>Running processes</returns>
        public Collection<RunningProcess> EnumerateProcesses(EnumerateTasksPayload payload)
        {
            Log.TraceEntryExit(" EnumerateProcesses() is called...");
            // The name on the wire is "GetRunningProcesses", not the method name. It reuses the
            // same payload type as the application enumeration.
            string commandName = "GetRunningProcesses";
            byte[] packet = SerializerUtil.SerializePayload<EnumerateTasksPayload>(payload);
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            Collection<RunningProcess> reply = SerializerUtil.DeserializePayload<Collection<RunningProcess>>(responsePacket);
            Log.TraceEntryExit(" EnumerateProcesses() is returning...");
            return reply;
        }

        /// <summary>
        /// This methods ends the process
        /// </summary>
        /// <param name="payload">end process request to terminate a process.</param>
        /// <returns>Return status of the executed command</returns>
        public EndProcessReply EndProcess(EndProcessPayload payload)
        {
            Log.TraceEntryExit(" EndProcess() is called...");
            string commandName = "EndProcess";
            byte[] packet = SerializerUtil.SerializePayload<EndProcessPayload>(payload);
            // This call asks the VDA to terminate a process. As with EndApplication, the outcome
            // is reported through the deserialized reply rather than by an exception.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            EndProcessReply reply = SerializerUtil.DeserializePayload<EndProcessReply>(responsePacket);
            Log.TraceEntryExit(" EndProcess() is returning...");
            return reply;
        }

        /// <summary>
        /// This method fetches the RA connection string
        /// </summary>
        /// <param name="payload">RA connection request to get RA Connection string.</param>
        /// <returns>RA connection string</returns>
        public GetRAConnectionStringReply GetRAConnectionString(GetRAConnectionStringPayload payload)
        {
            Log.TraceEntryExit(" GetRAConnectionString() is called...");
            string commandName = "GetRAConnectionString";
            byte[] packet = SerializerUtil.SerializePayload<GetRAConnectionStringPayload>(payload);
            // The connection string comes back inside the reply object. The caller unwraps it.
            byte[] responsePacket = this.bc.Invoke<byte[]>(i => i.ExecuteSynchronousCommand(machineId, "DirectorPlugin", commandName, packet, Guid.Empty));
            GetRAConnectionStringReply reply = SerializerUtil.DeserializePayload<GetRAConnectionStringReply>(responsePacket);
            Log.TraceEntryExit(" GetRAConnectionString() is returning...");
            return reply;
        }
    }
}
