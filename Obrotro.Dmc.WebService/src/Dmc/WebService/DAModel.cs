namespace Obrotro.Dmc.WebService
{
    using System;
    using System.Collections.ObjectModel;
    using Obrotro.Dmc.Connector.Broker;
    using Obrotro.Dmc.WebService.Wmi;
    using Obrotro.XenApp.Commands;
    /// <summary>
    /// This class is used for failures collection
    /// </summary>
    /// <typeparam name="T">Type of data</typeparam>
    [System.Runtime.Serialization.DataContractAttribute]
    public class FailuresData<T>
    {
        /// <summary>
        /// Gets or sets SiteId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets Current time
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public long CurrentTime { get; set; }

        /// <summary>
        /// Gets or sets FailuresByType
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Map<T, int> FailuresByType { get; set; }
    }
    /// <summary>
    /// This class is used to provide personalization data for IMA sessions
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IMASessionPersonalizationData
    {
        /// <summary>
        /// Represents IMASessionPersonalizationData class
        /// </summary>
        public IMASessionPersonalizationData()
        {
        }

        /// <summary>
        /// Represents IMASessionPersonalizationData class
        /// </summary>
        /// <param name="farmId">Farm Id of the machine hosting the session</param>
        /// <param name="machineId">Machine Id of the machine hosting the session</param>
        /// <param name="sessionId">Session Key of the session for which the personalization data is requested</param>
        /// <param name="profileData">Profile data of the session</param>
        /// <param name="userId">User Id of this session</param>
        public IMASessionPersonalizationData(string farmId, string machineId, string sessionId, XASessionProfile profileData, string userId)
        {
            // The two non-empty constructors fill opposite halves of the size and load-time pair,
            // and the one they leave out gets -1. Consumers can tell which source produced the
            // object by checking for -1.
            this.FarmId = farmId;
            this.MachineId = machineId;
            this.SessionId = sessionId;
            this.UserId = userId;
            // A null profile gives a null path and a size of 0. That 0 is a real value, unlike the
            // -1 marker for a field that was never filled.
            if (profileData != null)
            {
                this.ProfilePath = profileData.Path;
                this.ProfileSizeInMB = IMASessionPersonalizationData.ConvertBytesToMB(profileData.Size);
            }
            else
            {
                this.ProfilePath = null;
                this.ProfileSizeInMB = 0;
            }

            // Load time is not available from an XASessionProfile, so -1 marks it as unknown
            // rather than zero seconds.
            this.ProfileLoadTimeInSec = -1;
        }

        /// <summary>
        /// Represents IMASessionPersonalizationData class
        /// </summary>
        /// <param name="farmId">Farm Id of the machine hosting the session</param>
        /// <param name="machineId">Machine Id of the machine hosting the session</param>
        /// <param name="sessionId">Session Key of the session for which the personalization data is requested</param>
        /// <param name="profileData">Profile statistics of the session</param>
        /// <param name="userId">User Id of this session</param>
        public IMASessionPersonalizationData(string farmId, string machineId, string sessionId, ProfileStatistics profileData, string userId)
        {
            this.FarmId = farmId;
            this.MachineId = machineId;
            this.SessionId = sessionId;
            this.UserId = userId;

            // A null ProfileStatistics gives a load time of 0. The size is still set to -1 below
            // whatever the input.
            if (profileData != null)
            {
                this.ProfilePath = profileData.PathToUserStore;
                // This divides by 1000 and truncates toward zero, so 2999 ms becomes 2 s. Any
                // duration under one second reports 0, which looks the same as the null-statistics
                // case.
                this.ProfileLoadTimeInSec = profileData.LogOnDurationMS / 1000;
            }
            else
            {
                this.ProfilePath = null;
                this.ProfileLoadTimeInSec = 0;
            }

            // Size is not available from ProfileStatistics, so -1 marks it as unknown.
            this.ProfileSizeInMB = -1;
        }

        /// <summary>
        /// Converts a byte count to whole mebibytes, rounding to the nearest one. For example,
        /// 1572864 bytes is exactly 1.5 MB, and Math.Round sends that to 2 by banker's rounding.
        /// 2621440 bytes is 2.5 MB, which rounds to 2.
        /// </summary>
        private static int ConvertBytesToMB(ulong source)
        {
            double temp = Convert.ToDouble(source, System.Globalization.CultureInfo.CurrentCulture);
            // Dividing as a double before rounding avoids the truncation that integer division
            // would cause. 1048576 is 1024 × 1024.
            double converted = Math.Round(temp / 1048576);
            // Convert.ToInt32 throws OverflowException once the rounded value goes past
            // int.MaxValue MB. That is roughly 2 PB, so ordinary profile sizes stay far inside the
            // range.
            return Convert.ToInt32(converted);
        }

        /// <summary>
        /// Gets or sets user Id of this session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets FarmId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string FarmId { get; set; }

        /// <summary>
        /// Gets or sets MachineId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string MachineId { get; set; }

        /// <summary>
        /// Gets or sets SessionId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets profile path for this session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string ProfilePath { get; set; }

        /// <summary>
        /// Gets or sets profile load time in seconds for this session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int ProfileLoadTimeInSec { get; set; }

        /// <summary>
        /// Gets or sets profile size in MBs for this session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int ProfileSizeInMB { get; set; }
    }

    /// <summary>
    /// This class is used to provide running applications in an IMA session
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RunningIMAApplicationsData
    {
        /// <summary>
        /// Represents RunningIMAApplicationsData
        /// </summary>
        /// <param name="farmId">Farm Id of machine</param>
        /// <param name="machineId">Machine Id of machine</param>
        /// <param name="sessionId">Session Id of machine</param>
        /// <param name="runningApps">Collection of running applications</param>
        public RunningIMAApplicationsData(string farmId, string machineId, string sessionId, Collection<RunningApplicationData> runningApps)
        {
            this.FarmId = farmId;
            this.MachineId = machineId;
            this.SessionId = sessionId;
            this.Applications = runningApps;
        }
        
        /// <summary>
        /// Gets or sets the farm Id of the machine hosting the session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string FarmId { get; set; }
        
        /// <summary>
        /// Gets or sets the machine Id of the machine hosting the session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string MachineId { get; set; }
        
        /// <summary>
        /// Gets or sets the session ID of the sesion for which the running apps are requested
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SessionId { get; set; }
        
        /// <summary>
        /// Gets or sets collection of running apps on the session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Collection<RunningApplicationData> Applications { get; set; }
    }

    /// <summary>
    /// This class is used in providing running processes in an IMA session
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class RunningIMAProcessesData
    {
        /// <summary>
        /// Represents RunningIMAProcessesData
        /// </summary>
        /// <param name="farmId">Farm Id of machine</param>
        /// <param name="machineId">Machine Id of machine</param>
        /// <param name="sessionId">Session Id of machine</param>
        /// <param name="runningProcesses">Collection of running processes</param>
        public RunningIMAProcessesData(string farmId, string machineId, string sessionId, Collection<RunningProcessData> runningProcesses)
        {
            this.FarmId = farmId;
            this.MachineId = machineId;
            this.SessionId = sessionId;
            this.Processes = runningProcesses;
        }
        
        /// <summary>
        /// Gets or sets FarmId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string FarmId { get; set; }
        
        /// <summary>
        /// Gets or sets MachineId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string MachineId { get; set; }
        
        /// <summary>
        /// Gets or sets SessionId of machine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SessionId { get; set; }
        
        /// <summary>
        /// Gets or sets collection of running processes on the session
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Collection<RunningProcessData> Processes { get; set; }
    }

    /// <summary>
    /// This class is used to provide information on session and its associated machine
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class VDIPublishedAppsSessionData : VDIMachineData
    {
        /// <summary>
        /// Represents the empty constructor
        /// </summary>
        public VDIPublishedAppsSessionData()
        {
        }
 
        /// <summary>
        /// Represents VDIPublishedAppsSessionData class
        /// </summary>
        /// <param name="siteId">Unique value for Broker sites</param>
        /// <param name="session">Represents session information</param>
        /// <param name="machine">Represents machine information</param>
        /// <param name="deliveryGroup">Represens a desktop</param>
        /// <param name="runningApps">Represents the collection of Running Applications</param>
        public VDIPublishedAppsSessionData(string siteId, Session session, Machine machine, DeliveryGroup deliveryGroup, Collection<VirtualApplicationData> runningApps)
            : base(siteId, session, machine, deliveryGroup)
        {
            this.RunningApps = runningApps;
        }
 
        /// <summary>
        /// Gets or sets the collection of running applications
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Collection<VirtualApplicationData> RunningApps { get; set; }
    }

    /// <summary>
    /// This class is used in providing search config for desktop statistics
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class DesktopOSVMUsageStatisticsSearchConfig
    {
        /// <summary>
        /// Represents the empty constructor
        /// </summary>
        public DesktopOSVMUsageStatisticsSearchConfig()
        {
        }

        /// <summary>
        /// Represents DesktopOSVMUsageStatisticsSearchConfig class
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="deliveryGroupId">Delivery Group Id</param>
        /// <param name="offset">Offset to use while obtaining the Statistics detail</param>
        /// <param name="limit">Limit for number of statistics to return</param>
        /// <param name="sortField">Field on which sorting needs to be performed</param>
        /// <param name="ascending">Indicates whether the sorting needs to be in "Ascending" order</param>
        /// <param name="requireFreshData">Indicates whether fresh data is required</param>
        public DesktopOSVMUsageStatisticsSearchConfig(
            string siteId,
            string deliveryGroupId, 
            int offset, 
            int limit, 
            string sortField, 
            bool ascending,
            bool requireFreshData)
        {
            this.SiteId = siteId;
            this.DeliveryGroupId = deliveryGroupId;
            this.Offset = offset;
            this.Limit = limit;
            // This goes through SortFieldString, so the string is parsed into the enum here. An
            // unknown or null sort field throws from the constructor itself.
            this.SortFieldString = sortField;
            this.Ascending = ascending;
            this.RequireFreshData = requireFreshData;
        }

        /// <summary>
        /// Gets or sets SiteId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets DeliveryGroupId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DeliveryGroupId { get; set; }

        /// <summary>
        /// Gets or sets Offset
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Offset { get; set; }

        /// <summary>
        /// Gets or sets Limit
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Limit { get; set; }

        /// <summary>
        /// Gets or sets enum DesktopOSVMUsageStatisticsField
        /// </summary>
        public DesktopOSVMUsageStatisticsField SortField { get; set; }

        /// <summary>
        /// Gets or sets the value for SortField
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "SortField")]
        public string SortFieldString
        {
            // Only this string form is serialized, under the contract name "SortField". The enum
            // property carries no DataMember, so it never goes over the wire directly.
            get
            {
                return SortField.ToString();
            }
            
            set
            {
                // Enum.Parse is case-sensitive here and throws ArgumentNullException for null or
                // ArgumentException for an unknown name. Deserialization also goes through this
                // setter, so a bad value sent by a client fails the request.
                this.SortField = (DesktopOSVMUsageStatisticsField)Enum.Parse(typeof(DesktopOSVMUsageStatisticsField), value);
            }
        }

        /// <summary>
        /// Gets or sets Ascending
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Ascending { get; set; }

        /// <summary>
        /// Gets or sets RequireFreshData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RequireFreshData { get; set; }
    }

    /// <summary>
    /// Class for providing data for server OS VM usage statistics
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class ServerOSVMUsageStatisticsData
    {
        /// <summary>
        /// Represents the empty constructor
        /// </summary>
        public ServerOSVMUsageStatisticsData()
        {
        }

        /// <summary>
        /// Represents ServerOSVMUsageStatisticsData class
        /// </summary>
        /// <param name="desktopGroup">VM usage statistics detail of the delivery group</param>
        public ServerOSVMUsageStatisticsData(VMUsageDeliveryGroup desktopGroup)
        {
            // desktopGroup must not be null, because this constructor dereferences it with no
            // check.
            this.DeliveryGroupId = desktopGroup.DeliveryGroupId;
            this.DeliveryGroupName = desktopGroup.DeliveryGroupName;
            this.Available = desktopGroup.DesktopsAvailable;
            this.Unregistered = desktopGroup.DesktopsUnregistered;
            this.InUse = desktopGroup.DesktopsInUse;
            this.Unavailable = desktopGroup.DesktopsUnavailable;
        }

        /// <summary>
        /// Gets or sets DeliveryGroupId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DeliveryGroupId { get; set; }

        /// <summary>
        /// Gets or sets DeliveryGroupName
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DeliveryGroupName { get; set; }

        /// <summary>
        /// Gets or sets value of number of available desktops
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Available { get; set; }

        /// <summary>
        /// Gets or sets value of number of unavailable desktops 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Unavailable { get; set; }

        /// <summary>
        /// Gets or sets value of number of unregistered desktops
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Unregistered { get; set; }

        /// <summary>
        /// Gets or sets value of number of desktops currently in use
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int InUse { get; set; }
    }

    /// <summary>
    /// This class is used in providing search config for Server statistics
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class ServerOSVMUsageStatisticsSearchConfig
    {
        /// <summary>
        /// Represents the empty construcor
        /// </summary>
        public ServerOSVMUsageStatisticsSearchConfig()
        {
        }

        /// <summary>
        /// Represents ServerOSVMUsageStatisticsSearchConfig class
        /// </summary>
        /// <param name="siteId">Site Id</param>
        /// <param name="deliveryGroupId">Delivery Group Id</param>
        /// <param name="offset">Offset to use while obtaining the Statistics detail</param>
        /// <param name="limit">Limit for number of statistics to return</param>
        /// <param name="sortField">Field on which sorting needs to be performed</param>
        /// <param name="ascending">Indicates whether the sorting needs to be in "Ascending" order</param>
        /// <param name="requireFreshData">Indicates whether fresh data is required</param>
        public ServerOSVMUsageStatisticsSearchConfig(
            string siteId, 
            string deliveryGroupId,
            int offset, 
            int limit,
            string sortField, 
            bool ascending,
            bool requireFreshData)
        {
            this.SiteId = siteId;
            this.DeliveryGroupId = deliveryGroupId;
            this.Offset = offset;
            this.Limit = limit;
            // As in the desktop config, assigning through SortFieldString makes the constructor
            // throw on an unknown sort field name.
            this.SortFieldString = sortField;
            this.Ascending = ascending;
            this.RequireFreshData = requireFreshData;
        }

        /// <summary>
        /// Gets or sets SiteId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SiteId { get; set; }

        /// <summary>
        /// Gets or sets DeliveryGroupId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string DeliveryGroupId { get; set; }

        /// <summary>
        /// Gets or sets Offset
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Offset { get; set; }

        /// <summary>
        /// Gets or sets Limit
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Limit { get; set; }

        /// <summary>
        /// Gets or sets enum ServerOSVMUsageStatisticsField
        /// </summary>
        public ServerOSVMUsageStatisticsField SortField { get; set; }

        /// <summary>
        /// Gets or sets the value for SortField
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "SortField")]
        public string SortFieldString
        {
            get
            {
                return SortField.ToString();
            }

            set
            {
                // This is case-sensitive. Null or unknown names throw during construction and
                // during deserialization alike.
                this.SortField = (ServerOSVMUsageStatisticsField)Enum.Parse(typeof(ServerOSVMUsageStatisticsField), value);
            }
        }

        /// <summary>
        /// Gets or sets Ascending
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool Ascending { get; set; }

        /// <summary>
        /// Gets or sets RequireFreshData
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public bool RequireFreshData { get; set; }
    }

    /// <summary>
    /// Container of information for async sessions search.
    /// </summary>
    public class AsyncEndpointSessionsSearch
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncEndpointSessionsSearch" /> class.
        /// </summary>
        public AsyncEndpointSessionsSearch()
        {
            // A token source is created up front, so callers can cancel the search before Task has
            // been assigned.
            this.CancellationTokenSource = new System.Threading.CancellationTokenSource();
        }

        /// <summary>
        /// Gets or sets the task for the particular search.
        /// </summary>
        public System.Threading.Tasks.Task Task { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sent.
        /// </summary>
        public bool Sent { get; set; }
        
        /// <summary>
        /// Gets or sets the cancellation token.
        /// </summary>
        public System.Threading.CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// The EndpointSessionsData this object is wrapping, gets or sets.
        /// </summary>
        public EndpointSessionsData EndpointSessionsData { get; set; }
    }

    /// <summary>
    /// DA Operation identifier names.
    /// </summary>
    internal static class DAOperationConstants
    {
        /// <summary>
        /// The send session message operation identifier.
        /// </summary>
        internal const string SendSessionMessage = "Broker:SendSessionMessage";

        /// <summary>
        /// The Shadow session operation identifier.
        /// </summary>
        internal const string ShadowSession = "Director:ShadowSession";

        /// <summary>
        /// The Kill application operation identifier.
        /// </summary>
        internal const string KillApplication = "Director:KillApplication";

        /// <summary>
        /// The Kill process operation identifier.
        /// </summary>
        internal const string KillProcess = "Director:KillProcess";

        /// <summary>
        /// The Reset vDisk. operation identifier
        /// </summary>
        internal const string ResetVDisk = "Director:ResetVDisk";

        /// <summary>
        /// The vdi machine power operation identifier.
        /// </summary>
        internal const string PowerControlVDI = "Broker:NewHostingPowerAction_vdi";

        /// <summary>
        /// The rds machine power operation identifier.
        /// </summary>
        internal const string PowerControlRDS = "Broker:NewHostingPowerAction_rds";

        /// <summary>
        /// The disconnect session operation identifier.
        /// </summary>
        internal const string DisconnectSession = "Broker:DisconnectSession";

        /// <summary>
        /// The stop session operation identifier.
        /// </summary>
        internal const string StopSession = "Broker:StopSession";

        /// <summary>
        /// The reset upm profile operation identifier.
        /// </summary>
        internal const string ResetUPMProfile = "Broker:NewMachineCommand_UserprofilemanagerResetupmprofile";

        /// <summary>
        /// The reset roaming profile operation identifier.
        /// </summary>
        internal const string ResetRoamingProfile = "Broker:NewMachineCommand_UserprofilemanagerResetroamingprofile";

        /// <summary>
        /// The Make machine in maintenance mode or not.
        /// </summary>
        internal const string MaintenanceMode = "Broker:SetMachineMaintenanceMode";

        /// <summary>
        /// The Catalog operation identifier.
        /// </summary>
        internal const string GetCatalog = "Broker:GetCatalog";

        /// <summary>
        /// The get application user assignment operation Ids.
        /// </summary>
        internal static string[] AssignUserToMachine = new string[] { "Broker:AddUserToMachine_Source", "Broker:AddUserToMachine_Target" };

        /// <summary>
        /// The get application user unassignment operation Ids.
        /// </summary>
        internal static string[] UnassignUserFromMachine = new string[] { "Broker:RemoveUserFromMachine_Source", "Broker:RemoveUserFromMachine_Target" };
    }

    /// <summary>
    /// Container of information for object-level search on user and session.
    /// </summary>
    public class AsyncObjectSearch
    {
        /// <summary>
        /// Represents AsyncObjectSearch class
        /// </summary>
        public AsyncObjectSearch()
        {
            // The token source exists from construction, so cancellation works even before the
            // search task is started.
            this.CancellationTokenSource = new System.Threading.CancellationTokenSource();
        }

        /// <summary>
        /// Gets or sets the task for the particular search.
        /// </summary>
        public System.Threading.Tasks.Task Task { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether sent.
        /// </summary>
        public bool Sent { get; set; }

        /// <summary>
        /// Gets or sets the cancellation token.
        /// </summary>
        public System.Threading.CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// The XDUserVirtualResourcesData this object is wrapping, gets or sets.
        /// </summary>
        public UserVirtualResourcesData XDUserVirtualResourcesData { get; set; }

        /// <summary>
        /// The XAUserVirtualResourcesData this object is wrapping, gets or sets.
        /// </summary>
        public XAUserVirtualResourcesData XAUserVirtualResourcesData { get; set; }
    }
}
