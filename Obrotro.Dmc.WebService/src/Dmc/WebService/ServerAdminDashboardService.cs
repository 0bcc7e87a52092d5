/*
 * Defines the data-contract objects that carry session, machine, trend, configuration-event,
 * delivery-group and user details across the web service. Each enum-valued field is a typed C#
 * property with no [DataMember], paired with a string property that is serialized under the enum
 * property's own name. The wire therefore carries enum names, while code works with typed values.
 * Session and machine detail objects keep identifiers and the last control action at the top level
 * and put descriptive fields in a nested Fields object, which their parameterless constructors
 * create. Trend containers are generic over their item type, and two user classes have a second
 * constructor that fills in empty collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Obrotro.Dmc.Connector;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Data object for more detailed information on a session
    /// </summary>
    [DataContract]
    public class SessionDetailsFieldsData : MachineDetailsFieldsData
    {
        [DataMember]
        public string AssociatedUserName { set; get; }

        [DataMember]
        public string AssociatedUserUpn { set; get; }

        [DataMember]
        public string AssociatedUserFullName { set; get; }

        /// <summary>
        /// Typed value that code reads and writes. It has no [DataMember], so only
        /// SessionStateString below reaches the wire, under the name "SessionState". Leaving it
        /// null makes the wire value null rather than the enum's zero-valued name.
        /// </summary>
        public SessionState? SessionState { set; get; }

        [DataMember(Name = "SessionState")]
        public string SessionStateString
        {
            // Gives the member name, or digits for a value with no named member. A SessionState
            // cast from 99 goes out as "99", and the setter parses that back to the same value, so
            // the round trip holds.
            get { return (SessionState.HasValue) ? SessionState.Value.ToString() : null; }
            // Enum.Parse is case-sensitive. An unknown name throws ArgumentException, and a null
            // value leaves the field unset. A numeric string such as "2" is also accepted, even
            // if it matches no named member.
            set { SessionState = (value == null) ? (SessionState?)null : (SessionState)Enum.Parse(typeof(SessionState), value); }
        }

        [DataMember]
        public long? StartTime { set; get; }

        [DataMember]
        public long? SessionStateChangeTime { set; get; }

        [DataMember]
        public string ClientName  { set; get; }

        [DataMember]
        public string ClientAddress  { set; get; }

        [DataMember]
        public string ClientVersion  { set; get; }

        [DataMember]
        public string Protocol  { set; get; }

        [DataMember]
        public string CatalogName  { set; get; }

        public SessionSupport? SessionSupport { set; get; }

        [DataMember(Name = "SessionSupport")]
        public string SessionSupportString
        {
            get { return (SessionSupport.HasValue) ? SessionSupport.Value.ToString() : null; }
            // Parses like SessionStateString: matching is case-sensitive, an empty or unknown name
            // throws ArgumentException, and null clears the value.
            set { SessionSupport = (value == null) ? (SessionSupport?)null : (SessionSupport)Enum.Parse(typeof(SessionSupport), value); }
        }


        [DataMember]
        public string OSType { set; get; }

        [DataMember]
        public bool? Anonymous { set; get; }
    }

    /// <summary>
    /// Describes one session. Identifiers, the owning user and machine, and the last
    /// session-control action sit at this level, while the descriptive fields sit in the nested
    /// Fields object.
    /// </summary>
    [DataContract]
    public class SessionDetailsData
    {
        /// <summary>
        /// Creates Fields so that code building a response can assign Fields members without a null
        /// check. DataContractSerializer and DataContractJsonSerializer do not run constructors
        /// when deserializing, so on that path Fields is whatever the message holds.
        /// </summary>
        public SessionDetailsData()
        {
            Fields = new SessionDetailsFieldsData();
        }

        [DataMember]
        public string UserId { set; get; }

        [DataMember]
        public string MachineId { set; get; }

        [DataMember]
        public SessionDetailsFieldsData Fields { set; get; }

        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public bool? LastSessionControlActionPending { set; get; }

        /// <summary>
        /// Typed side of the LastSessionControlAction wire field. The pending flag, the action, its
        /// time and its failure reason are separate nullable members, so any mix of them can be set
        /// or left null independently.
        /// </summary>
        public SessionControlOperation? LastSessionControlAction { set; get; }

        [DataMember(Name = "LastSessionControlAction")]
        public string LastSessionControlActionString
        {
            get { return (LastSessionControlAction.HasValue) ? LastSessionControlAction.Value.ToString() : null; }
            // An unrecognised name throws here, so it fails the whole message; a null leaves the
            // field unset.
            set { LastSessionControlAction = (value == null) ? (SessionControlOperation?)null : (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), value); }
        }

        [DataMember]
        public long? LastSessionControlActionTime { set; get; }

        public SessionControlActionFailureReason? LastSessionControlActionFailureReason { set; get; }

        [DataMember(Name = "LastSessionControlActionFailureReason")]
        public string LastSessionControlActionFailureReasonString
        {
            get
            {
                // Returns null when no reason is set, so an unset reason stays distinct from the
                // enum's zero-valued member on the wire.
                return (LastSessionControlActionFailureReason.HasValue)
                    ? LastSessionControlActionFailureReason.Value.ToString()
                    : null;
            }
            set
            {
                // Uses the same strict parse as the other wrappers: a member name in different
                // casing throws ArgumentException, while a numeric string is accepted.
                LastSessionControlActionFailureReason =
                    (value == null) ? (SessionControlActionFailureReason?)null : (SessionControlActionFailureReason)Enum.Parse(typeof(SessionControlActionFailureReason), value);
            }
        }

        [DataMember]
        public string EndpointId { set; get; }
    }

    /// <summary>
    /// Data object for more detailed information on a machine
    /// </summary>
    [DataContract]
    public class VDIMachineDetailsFieldsData : MachineDetailsFieldsData
    {        
        [DataMember]
        public string CatalogName { set; get; }

        [DataMember]
        public bool? IsPhysical { set; get; }

        /// <summary>
        /// Typed value behind PersistUserChangesString. Like every enum property in this class, it
        /// has no [DataMember] and is serialized only through its string partner.
        /// </summary>
        public PersistUserChanges? PersistUserChanges { set; get; }

        [DataMember(Name = "PersistUserChanges")]
        public string PersistUserChangesString
        {
            // Each nullable enum below follows the same rule: the wire string is null when unset,
            // setting null leaves it unset, and setting a name parses it strictly.
            get { return (PersistUserChanges.HasValue) ? PersistUserChanges.Value.ToString() : null; }
            set { PersistUserChanges = (value == null) ? (PersistUserChanges?)null : (PersistUserChanges)Enum.Parse(typeof(PersistUserChanges), value); }
        }

        public ProvisioningType? ProvisioningType { set; get; }

        [DataMember(Name = "ProvisioningType")]
        public string ProvisioningTypeString
        {
            get { return (ProvisioningType.HasValue) ? ProvisioningType.Value.ToString() : null; }
            set { ProvisioningType = (value == null) ? (ProvisioningType?)null : (ProvisioningType)Enum.Parse(typeof(ProvisioningType), value); }
        }
        public DesktopKind? DesktopKind { set; get; }

        [DataMember(Name = "DesktopKind")]
        public string DesktopKindString
        {
            get { return (DesktopKind.HasValue) ? DesktopKind.Value.ToString() : null; }
            set { DesktopKind = (value == null) ? (DesktopKind?)null : (DesktopKind)Enum.Parse(typeof(DesktopKind), value); }
        }

        [DataMember]
        public bool? IsAssigned  { set; get; }

        [DataMember]
        public bool? IsRemotePC { set; get; }

        public MachineFailureType? MachineFailureType { set; get; }

        [DataMember(Name = "MachineFailureType")]
        public string MachineFailureTypeString
        {
            get { return (MachineFailureType.HasValue) ? MachineFailureType.Value.ToString() : null; }
            set
            {
                // Null clears the failure type. Any other value, including an empty string, must
                // be a member name of MachineFailureType or a numeric string, or Enum.Parse
                // throws.
                MachineFailureType = (value == null) ? (MachineFailureType?)null : (MachineFailureType)
                                     Enum.Parse(typeof (MachineFailureType), value);
            }
        }

        public MachineFailureReason? MachineFailureReason { set; get; }

        [DataMember(Name = "MachineFailureReason")]
        public string MachineFailureReasonString
        {
            get { return (MachineFailureReason.HasValue) ? MachineFailureReason.Value.ToString() : null; }
            set
            {
                MachineFailureReason = (value == null) ? (MachineFailureReason?)null : (MachineFailureReason)
                                       Enum.Parse(typeof (MachineFailureReason), value);
            }
        }

        [DataMember]
        public long? MachineFailureTime { set; get; }

        [DataMember]
        public bool? IsPreparing { set; get; }

        public MachinePowerState? PowerState { set; get; }

        [DataMember(Name = "PowerState")]
        public string PowerStateString
        {
            get { return (PowerState.HasValue) ? PowerState.Value.ToString() : null; }
            // Spells out the enum's full namespace in both casts and in typeof. That resolves to
            // the same type as the PowerState property, so the round trip works as in the other
            // wrappers.
            set { PowerState = (value == null) ? (Obrotro.Dmc.Connector.Broker.MachinePowerState?)null : (Obrotro.Dmc.Connector.Broker.MachinePowerState)Enum.Parse(typeof(Obrotro.Dmc.Connector.Broker.MachinePowerState), value); }
        }

        /// <summary>
        /// Each of these is held as one string, unlike the single-user fields in
        /// SessionDetailsFieldsData. Nothing in this class joins or splits them.
        /// </summary>
        [DataMember]
        public string AssociatedUserNames { set; get; }

        [DataMember]
        public string AssociatedUserUpns { set; get; }

        [DataMember]
        public string AssociatedUserFullNames { set; get; }

        [DataMember]
        public int? NumberOfSessions { set; get; }

        [DataMember]
        public string OSType { set; get; }

        public MaintenanceMode? MaintenanceMode { set; get; }
        
        [DataMember(Name = "MaintenanceMode")]
        public string MaintenanceModeString
        {
            get { return (MaintenanceMode.HasValue) ? MaintenanceMode.Value.ToString() : null; }
            set { MaintenanceMode = (value == null) ? (MaintenanceMode?)null : (MaintenanceMode)Enum.Parse(typeof(MaintenanceMode), value); }
        }

        [DataMember]
        public string ControllerDnsName { set; get; }

        [DataMember]
        public string HypervisorConnectionName { set; get; }

        [DataMember]
        public string HostingServerName { set; get; }

        [DataMember]
        public string HostedMachineName { set; get; }

        [DataMember]
        public bool? ImageOutOfDate { set; get; }
    }

    /// <summary>
    /// Machine counterpart of SessionDetailsData. Id and the last power-control action sit at this
    /// level, and the details sit in Fields, which the constructor creates for the same reason as
    /// there.
    /// </summary>
    [DataContract]
    public class VDIMachineDetailsData
    {
        public VDIMachineDetailsData()
        {
            Fields = new VDIMachineDetailsFieldsData();
        }

        [DataMember]
        public VDIMachineDetailsFieldsData Fields { set; get; }

        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public bool? LastPowerControlActionPending { set; get; }

        public PowerControlOperation? LastPowerControlAction { set; get; }

        [DataMember(Name = "LastPowerControlAction")]
        public string LastPowerControlActionString
        {
            get { return (LastPowerControlAction.HasValue) ? LastPowerControlAction.Value.ToString() : null; }
            // An unknown operation name throws ArgumentException; a null leaves the field unset.
            set { LastPowerControlAction = (value == null) ? (PowerControlOperation?)null : (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), value); }
        }
        
        [DataMember]
        public long? LastPowerControlActionTime { set; get; }

        public PowerControlActionFailureReason? LastPowerControlActionFailureReason { set; get; }

        [DataMember(Name = "LastPowerControlActionFailureReason")]
        public string LastPowerControlActionFailureReasonString
        {
            get
            {
                return (LastPowerControlActionFailureReason.HasValue)
                    ? LastPowerControlActionFailureReason.Value.ToString()
                    : null;
            }
            set
            {
                LastPowerControlActionFailureReason =
                    (value == null) ? (PowerControlActionFailureReason?)null : (PowerControlActionFailureReason)Enum.Parse(typeof(PowerControlActionFailureReason), value);
            }
        }
    }

    [DataContract]
    public class SupportSearchParameters
    {
        /// <summary>
        /// Leaves KBArticleId, Tag and SearchString null; this form is for serializers and object
        /// initializers.
        /// </summary>
        public SupportSearchParameters() { }

        /// <summary>
        /// Maps the arguments to properties by position: articleId becomes KBArticleId, tag becomes
        /// Tag, and searchKey becomes SearchString. None of them is checked, so null passes
        /// through.
        /// </summary>
        public SupportSearchParameters(string articleId, string tag, string searchKey)
        {
            KBArticleId = articleId;
            Tag = tag;
            SearchString = searchKey;
        }
        
        [DataMember]
        public string KBArticleId { set; get; }
        
        [DataMember]
        public string Tag { set; get; }
        
        [DataMember]
        public string SearchString { set; get; }
    }

    /// <summary>
    /// Generic container for a series of trend items scoped to a site and a delivery group.
    /// TrendItems is not created here, so it stays null until a list is assigned.
    /// </summary>
    [DataContract]
    public class TrendData<T>
    {
        [DataMember]
        public string SiteId { set; get; }

        [DataMember]
        public string DeliveryGroupId { set; get; }

        [DataMember]
        public List<T> TrendItems { set; get; }       
    }

    /// <summary>
    /// T is only the type of FailureType. The base class fixes the items as FailuresTrendItem, so
    /// TrendItems is List&lt;FailuresTrendItem&gt; whatever T is.
    /// </summary>
    [DataContract]
    public class FailuresTrendData<T> : TrendData<FailuresTrendItem>
    {
        public T FailureType { set; get; }

        [DataMember(Name = "FailureType")]
        public string FailureTypeString
        {
            // Formats FailureType with no null check. If it was never set, default(T) is
            // formatted, which for an enum is its zero value.
            get { return FailureType.ToString(); }
            // Enum.Parse needs T to be an enum type and throws ArgumentException for any other T.
            // The property is not nullable, so a null value throws ArgumentNullException instead
            // of clearing it.
            set { FailureType = (T)Enum.Parse(typeof(T), value); }
        }
    }

    /// <summary>
    /// Fixes T to ConnectionFailureType and adds MachineType, so a connection-failure series
    /// carries both its failure type and its machine type as names on the wire.
    /// </summary>
    [DataContract]
    public class ConnectionFailuresTrendData : FailuresTrendData<ConnectionFailureType>
    {
        public MachineType MachineType { set; get; }

        [DataMember(Name = "MachineType")]
        public string MachineTypeString
        {
            get { return MachineType.ToString(); }
            // Unlike the nullable wrappers, this setter has no null branch, so null throws
            // ArgumentNullException. The getter always yields a name, or digits for an undefined
            // value.
            set { MachineType = (MachineType)Enum.Parse(typeof(MachineType), value); }
        }
    }    

    /// <summary>
    /// One point of a failure series. NumberOfFailures and NumberOfEvents are independent ints, and
    /// nothing here checks that one is no greater than the other.
    /// </summary>
    [DataContract]
    public class FailuresTrendItem
    {
        [DataMember]
        public long Date { set; get; }

        [DataMember]
        public int NumberOfFailures { set; get; }

        [DataMember]
        public int NumberOfEvents { set; get; }
    }

    /// <summary>
    /// Events is not created here and stays null until assigned. StartDate and EndDate are plain
    /// longs with no ordering check between them.
    /// </summary>
    [DataContract]
    public class ConfigurationEventsData
    {

        [DataMember]
        public string SiteId { set; get; }  
        
        [DataMember]
        public long StartDate { set; get; }

        [DataMember]
        public long EndDate { set; get; }

        [DataMember]
        public List<ConfigurationEventData> Events { set; get; }
    }

    [DataContract]
    public class ConfigurationEventData
    {
        [DataMember]
        public long Date { set; get; }
        [DataMember]
        public string Admin { set; get; }
        [DataMember]
        public string Description { set; get; }
    }
    
    /// <summary>
    /// Pairs a DateTime with an event whose own Date is a long. Nothing here keeps the two in step,
    /// so each must be set on its own.
    /// </summary>
    [DataContract]
    public class ConfigurationEventTimeData
    {
        [DataMember]
        public DateTime Date { set; get; }
        [DataMember]
        public ConfigurationEventData EventData { set; get; }
    }
        
    [DataContract]
    public class SiteDeliveryGroupsData
    {
        [DataMember]
        public string SiteId { set; get; }

        [DataMember]
        public List<DeliveryGroupSelectionData> DeliveryGroups { set; get; }
    }

    [DataContract]
    public class IdNameData
    {
        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public string Name { set; get; }
    }

    /// <summary>
    /// Adds a session support type to the inherited Id and Name. SessionSupport is non-nullable, so
    /// a new object reports the enum's zero value until it is set, and the wire field can never be
    /// null.
    /// </summary>
    [DataContract]
    public class DeliveryGroupSelectionData: IdNameData
    {
        public SessionSupport SessionSupport { set; get; }

        [DataMember(Name = "SessionSupport")]
        public string SessionSupportString
        {
            get { return SessionSupport.ToString(); }
            set { SessionSupport = (SessionSupport)Enum.Parse(typeof(SessionSupport), value); }
        }
    }

    /// <summary>
    /// Every statistic is an int, so any fractional average must be rounded or truncated before it
    /// is stored here.
    /// </summary>
    [DataContract]
    public class DeliveryGroupStatisticsData
    {
        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public int AverageNumberOfSessions { set; get; }

        [DataMember]
        public int AverageNumberOfUsers { set; get; }

        [DataMember]
        public int TotalNumberOfUniqueUsers { set; get; }

        [DataMember]
        public int MaxNumberOfUsers { set; get; }

        [DataMember]
        public int AverageNumberOfHoursPerUserPerDay { set; get; }
    }

    [DataContract]
    public class DeliveryGroupStatisticsSearchConfig
    {
        [DataMember]
        public string SiteId { set; get; }

        [DataMember]
        public string DeliveryGroupId { set; get; }      

        [DataMember]
        public long StartTime { set; get; }

        [DataMember]
        public long EndTime { set; get; }
        
        /// <summary>
        /// Offset and Limit are plain ints, and this class places no bounds on them, so zero or
        /// negative values pass through unchanged.
        /// </summary>
        [DataMember]
        public int Offset { set; get; }

        [DataMember]
        public int Limit { set; get; }

        /// <summary>
        /// Non-nullable: an object built with new sorts by the enum's zero member unless it is set.
        /// A null SortField string throws ArgumentNullException.
        /// </summary>
        public DeliveryGroupStatisticsField SortField { set; get; }

        [DataMember(Name = "SortField")]
        public string SortFieldString
        {
            get { return SortField.ToString(); }
            set { SortField = (DeliveryGroupStatisticsField)Enum.Parse(typeof(DeliveryGroupStatisticsField), value); }
        }

        /// <summary>
        /// Defaults to false, so an unset sort direction means descending.
        /// </summary>
        [DataMember]
        public bool Ascending { set; get; }
    }

    [DataContract]
    public class DeliveryGroupMachinesData
    {
        [DataMember]
        public string SiteId { set; get; }

        [DataMember]
        public string DeliveryGroupId { set; get; }

        [DataMember]
        public List<IdNameData> Machines { set; get; }
    }

    /// <summary>
    /// Adds MachineId to the site and delivery-group scope inherited from TrendData, with items of
    /// type RDSLoadEvaluationTrendItem.
    /// </summary>
    [DataContract]
    public class RDSLoadEvaluationTrendData : TrendData<RDSLoadEvaluationTrendItem>
    {
        [DataMember]
        public string MachineId { set; get; }
    }

    [DataContract]
    public class RDSLoadEvaluationTrendItem
    {
        [DataMember]
        public long Date { set; get; }

        [DataMember]
        public int NumberOfConnectedUsers { set; get; }

        [DataMember]
        public LoadEvaluatorData LoadEvaluatorData { set; get; }
    }

    [DataContract]
    public class LogonPerformanceTrendItem
    {
        [DataMember]
        public long Date { set; get; }

        [DataMember]
        public int AverageDurationInMS { set; get; }

        [DataMember]
        public int BaselineDurationInMS { set; get; }

        [DataMember]
        public int NumberOfLogons { set; get; }

        /// <summary>
        /// Null until assigned. Nothing here ties the per-step durations to the totals above or
        /// requires every LogonStep to appear.
        /// </summary>
        [DataMember]
        public List<DurationBreakdownItem> DurationBreakdownItems { set; get; }
    }

    [DataContract]
    public class DurationBreakdownItem
    {
        /// <summary>
        /// Typed logon step, sent as its name through StepString. It is non-nullable, so a null
        /// wire value throws when parsed.
        /// </summary>
        public LogonStep Step { set; get; }

        [DataMember(Name = "Step")]
        public string StepString
        {
            get { return Step.ToString(); }
            set { Step = (LogonStep)Enum.Parse(typeof(LogonStep), value); }
        }

        [DataMember]
        public int AverageDurationInMS { set; get; }

        [DataMember]
        public int BaselineDurationInMS { set; get; }
    }

    [DataContract]
    public class SessionsTrendItem
    {
        [DataMember]
        public long Date { set; get; }

        [DataMember]
        public int NumberOfConnectedSessions { set; get; }

        [DataMember]
        public int NumberOfDisconnectedSessions { set; get; }

        [DataMember]
        public int NumberOfConcurrentSessions { set; get; }
    }

	[DataContract]
    public class UserADDetailsData
    {
     
		/// <summary>
		/// Sets nothing, so ADProperties stays null on this path.
		/// </summary>
		public UserADDetailsData()
		{

		}

	    /// <summary>
	    /// Creates an empty ADProperties collection so that name/value pairs can be added at once.
	    /// Username, Phone and Email are left null.
	    /// </summary>
	    public UserADDetailsData(string userId)
        {
            Id = userId;
            ADProperties = new Collection<NameValueData>();
        }


        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public string Username { set; get; }   
        
        [DataMember]
        public string Phone { set; get; }        

        [DataMember]
        public string Email { set; get; }  
        
        [DataMember]
        public Collection<NameValueData> ADProperties { set; get; }
    }

    [DataContract]
    public class UserSearchResultData
    {
        [DataMember]
        public string Id { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string UserName { set; get; }

        [DataMember]
        public string UserDomain { set; get; }

        /// <summary>
        /// Plain bools that default to false. Only CreateErrorRecord sets SearchError to true.
        /// </summary>
        [DataMember]
        public bool LastAndMoreAvailable { set; get; }

        [DataMember]
        public bool SearchError { set; get; }

        /// <summary>
        /// Builds the record that marks a failed search. Id is the empty string rather than null,
        /// SearchError is true, Name, UserName and UserDomain stay null, and LastAndMoreAvailable
        /// stays false.
        /// </summary>
        public static UserSearchResultData CreateErrorRecord()
        {
            return new UserSearchResultData { Id = string.Empty, SearchError = true };
        }

        public UserSearchResultData() { }

        /// <summary>
        /// Copies the SID string, display name, account name and domain from the entry. The entry
        /// is read directly, so a null user throws NullReferenceException. Both flags are set to
        /// false explicitly, matching their defaults.
        /// </summary>
        public UserSearchResultData(UserEntry user)
        {
            Id = user.SidString;
            Name = user.DisplayName;
            UserName = user.SamAccountName;
            UserDomain = user.DomainName;
            SearchError = false;
            LastAndMoreAvailable = false;
        }

        /// <summary>
        /// Fits the Comparison&lt;T&gt; shape, so it can be passed to List.Sort. It compares Name
        /// as if both were upper-cased, with no culture rules. For example, "adam" vs "Bob" is
        /// negative, and "_x" vs "adam" is positive because '_' (0x5F) is above 'A' (0x41). A null
        /// Name sorts before any string, and two nulls are equal.
        /// </summary>
        public static int SortCompareByName(UserSearchResultData value, UserSearchResultData compare)
        {
            return string.Compare(value.Name, compare.Name, StringComparison.OrdinalIgnoreCase);
        }
    }

    [DataContract]
    public class UserVirtualResourcesData
    {
        /// <summary>
        /// Leaves all seven collections null and LoadInProgress false.
        /// </summary>
        public UserVirtualResourcesData()
        {
        }

        /// <summary>
        /// Creates all seven collections empty and sets LoadInProgress to true, so a new object
        /// holds no resources yet while reporting that loading is in progress.
        /// </summary>
        public UserVirtualResourcesData(string userId)
        {
            UserId = userId;
            VDIMachines = new Collection<VDIMachineData>();
            ConnectedRDSMachines = new Collection<RDSMachineData>();
            NotConnectedDeliveryGroups = new Collection<DeliveryGroupData>();
            RDSPublishedAppsSessions = new Collection<RDSPublishedAppsSessionData>();
            VDIPublishedAppsSessions = new Collection<VDIPublishedAppsSessionData>();
            IMAPublishedDesktopSessions = new Collection<IMAVirtualResourceData>();
            IMAPublishedAppsSessions = new Collection<IMAVirtualResourceData>();
            LoadInProgress = true;
        }
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public Collection<VDIMachineData> VDIMachines { get; set; }

        [DataMember]
        public Collection<RDSMachineData> ConnectedRDSMachines { get; set; }

        [DataMember]
        public Collection<DeliveryGroupData> NotConnectedDeliveryGroups { get; set; }

        [DataMember]
        public Collection<RDSPublishedAppsSessionData> RDSPublishedAppsSessions { get; set; }

        /// <summary>
        /// The IMA desktop and app lists share the item type IMAVirtualResourceData, so only the
        /// list an item sits in separates desktops from apps here.
        /// </summary>
        [DataMember]
        public Collection<IMAVirtualResourceData> IMAPublishedDesktopSessions { get; set; }

        [DataMember]
        public Collection<IMAVirtualResourceData> IMAPublishedAppsSessions { get; set; }

        [DataMember]
        public Collection<VDIPublishedAppsSessionData> VDIPublishedAppsSessions { get; set; }

        /// <summary>
        /// Set to true by the userId constructor. Nothing in this class sets it back to false.
        /// </summary>
        [DataMember]
        public bool LoadInProgress { get; set; }
    }
}
