/*
 * Declares the synchronous operations behind the Director plugin commands, one per name in
 * CommandNameConstants; each takes a payload contract and returns a reply contract or a
 * collection.
 */
namespace Obrotro.Dmc.Vda.Command.Interface
{
    using System.Collections.ObjectModel;

    public interface IDirectorPluginSyncInterface
    {
        GetWindowsSessionIdReply GetWindowsSessionId(GetWindowsSessionIdPayload payload);

        GetIcaLatencyReply GetIcaLatency(GetIcaLatencyPayload payload);

        /// <summary>
        /// Takes no payload and reports disk statistics for the whole machine.
        /// </summary>
        DiskOperationSpec GetDiskOperationSpec();

        Collection<RunningApplication> EnumerateTasks(EnumerateTasksPayload payload);

        EndApplicationReply EndApplication(EndApplicationPayload payload);

        GetApplicationIconReply GetApplicationIcon(GetApplicationIconPayload payload);

        /// <summary>
        /// Reuses the tasks payload, so processes are also requested by session id string.
        /// </summary>
        Collection<RunningProcess> EnumerateProcesses(EnumerateTasksPayload payload);

        EndProcessReply EndProcess(EndProcessPayload payload);

        GetRAConnectionStringReply GetRAConnectionString(GetRAConnectionStringPayload payload);

        MachineMetrics GetMachineMetricValues();
    }
}
