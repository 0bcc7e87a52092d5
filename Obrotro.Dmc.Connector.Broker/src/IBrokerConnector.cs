/*
 * Declares the contract for a broker connector: read calls that return machines, sessions,
 * delivery groups, catalogs, hypervisor data, controllers, icons and counts, and action calls that
 * change maintenance mode, power state, user assignments and sessions. The action methods, from
 * SendMessageToSessions to UnassignUserFromDesktop, take a Guid loggingId, and none of the Get or
 * Search methods do. Several methods hand back more than one value through ref or out parameters
 * instead of a result type. The contract also extends IConnector and IDisposable, so a caller can
 * release a connector with Dispose or a using block when done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector.Broker.Wcf;

namespace Obrotro.Dmc.Connector.Broker
{
    /// <summary>
    /// An implementation must supply the IConnector members and Dispose as well as the members
    /// listed here.
    /// </summary>
    public interface IBrokerConnector : IConnector, IDisposable
    {
        ServiceStatus GetServiceStatus();
        Machine GetMachine(string machineSid);
        Session GetSessionBySessionKey(string sessionKey);
        Session[] GetSessionsBySessionKeys(string[] sessionKeys, string[] attributes);
        string GetSiteName();
        /// <summary>
        /// Both flags are passed by ref, so the caller must assign them before the call, and the
        /// method reports by writing into them rather than returning a value.
        /// </summary>
        void GetLicensesStatus(ref bool licensingGracePeriodActive, ref bool licensingOutOfBoxGracePeriodActive);
        void SendMessageToSessions(string[] sessionKeys, string title, string message, Guid loggingId);
        void SetMaintenanceMode(string[] machineIds, bool inMaintenanceMode, Guid loggingId);
        void InitiatePowerAction(string[] machineIds, PowerAction action, Guid loggingId);
        void QueueResetUserProfile(string userId, string userName, string commandName, Guid loggingId);
        /// <summary>
        /// Sends one command as raw bytes and gets raw bytes back. The overload below sends several
        /// commands keyed by name in one call and returns a collection of
        /// SynchronousCommandResponse.
        /// </summary>
        byte[] ExecuteSynchronousCommand(int machineUid, string category, string commandName, byte[] commandData, Guid loggingId);

        Collection<SynchronousCommandResponse> ExecuteSynchronousCommand(int machineUid, string category, Dictionary<string, byte[]> commandList, Guid loggingId);
        /// <summary>
        /// Takes session keys and long uids as two separate arrays. LogOffSessions below has the
        /// same shape.
        /// </summary>
        void DisconnectSessions(string[] sessionKeys, long[] uids, Guid loggingId);
        void LogOffSessions(string[] sessionKeys, long[] uids, Guid loggingId);
        string GetDeliveryGroupName(string groupId);
        string GetDeliveryGroupNameByUniqueUid(string groupUUid);
        byte[] GetBrokerIcon(int iconId);
        int GetResourcesCount(string userSid, IEnumerable<string> userRoleSids);
        Collection<object> GetResources(string userSid, IEnumerable<string> userRoleSids);
        Session[] GetSessionsByUserSid(string userSid);
        Machine GetMachineByMachineUid(int machineUid);
        ICollection<HypervisorAlert> GetHypervisorAlerts();
        HypervisorConnection GetHypervisorConnection(string connectionId);
        ICollection<HypervisorConnection> GetHypervisorConnections();
        ICollection<Controller> GetAllControllers(string[] properties);
        ICollection<Controller> GetControllerVersions();
        /// <summary>
        /// Returns a Guid and also fills two out parameters, the major version as an int and a full
        /// Version, which the method must assign before it returns.
        /// </summary>
        Guid GetSdkDetails(out int majorVersion, out Version version);
        HashSet<string> GetBrokerScopedObjectByDeliveryGroup(string deliveryGroupId);
        string[] GetSessionsKeysFromMachineSids(string[] machineSids);
        Collection<Machine> SearchMachines(string token, int maxNumberOfResults);
        /// <summary>
        /// The three counters are ref parameters, so callers set them first and then read the
        /// values written for the given machine.
        /// </summary>
        void GetSessionCountByMachine(string machineId, ref int connected, ref int disconnected, ref int totalSessions);
        ICollection<HypervisorAlert> GetHypervisorAlertsByServerName(string hypervisorConnectionId, string hypervisorServerName);
        DeliveryGroup GetDeliveryGroupByUid(string deliveryGroupUid);
        string GetDeliveryGroupPublishedNameByUid(string deliveryGroupId);
        Session GetSession(string userId, string deliveryGroupId, string machineId);
        ICollection<string> SearchEndpointNames(string endpointId, int limit);
        int GetIconUidByApplicationName(string applicationName);
        ICollection<Session> GetEndpointSessions(string endpointId);
        int GetEndpointSessionsCount(string endpointId);
        Collection<ApplicationInstance> GetHostedApplications(string sessionKey);
        Catalog GetCatalogByUid(int catalogUid);
        void AssignUserToDesktop(string machineUid, string userSid, Guid loggingId);
        void UnassignUserFromDesktop(string machineUid, string userSid, Guid loggingId);
        Collection<User> GetUsersByMachineUid(string machineUid);
        /// <summary>
        /// Filters by delivery group ids and a multisession flag and returns VMUsageDeliveryGroup
        /// objects. GetAllDeliveryGroups takes only the properties and returns DeliveryGroup
        /// objects.
        /// </summary>
        Collection<VMUsageDeliveryGroup> GetDeliveryGroups(string[] deliveryGroupIds, bool multisession, DeliveryGroupProperty[] deliveryGroupProperties);
        Collection<DeliveryGroup> GetAllDeliveryGroups(DeliveryGroupProperty[] deliveryGroupProperties);
    }
}
