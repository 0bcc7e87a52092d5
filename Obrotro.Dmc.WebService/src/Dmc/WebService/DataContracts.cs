/*
 * Describes the serializable shapes the web service sends and receives: running applications and
 * processes for a session, a site's authorization and license maps, view match totals, connection
 * and machine detail records, and search or view definitions. Enum-typed and T-typed properties
 * are kept out of the contract. Each is paired with a string property that carries the value's
 * name under the same member name, using ToString on the way out and Enum.Parse on the way in. The
 * connection and RDS machine detail records each wrap an id and their last control-action state
 * around a Fields object. Both Fields types extend MachineDetailsFieldsData, so each also carries
 * the five machine basics.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Obrotro.Dmc.Connector.Broker;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// One running application entry. Only Id, IconUrl, Name, the Type and Status strings, Store
    /// and Server go on the wire.
    /// </summary>
    [DataContract]
    public class RunningApplicationData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string IconUrl { get; set; }

        [DataMember]
        public String Name { get; set; }

        /// <summary>
        /// Not a data member. It reaches the contract only through RunningApplicationTypeString,
        /// which the serializer reads and writes as "Type".
        /// </summary>
        public RunningApplicationType Type { get; set; }

        [DataMember(Name = "Type")]
        public String RunningApplicationTypeString
        {
            get { return Type.ToString(); }
            // Enum.Parse is case-sensitive and throws ArgumentException for an empty or unknown
            // name, and ArgumentNullException for null. A payload must therefore carry an exact
            // member name or a numeric string. For example, "3" parses to the value 3 whether or
            // not a member has it, and the getter then writes back the name matching 3, or "3"
            // itself when none matches.
            set { Type = (RunningApplicationType)Enum.Parse(typeof(RunningApplicationType), value); }
        }

        public RunningApplicationStatus Status { get; set; }

        [DataMember(Name = "Status")]
        public String RunningApplicationStatusString
        {
            get { return Status.ToString(); }
            // Same conversion as the Type pair: Status is never serialized directly, and an
            // exception from Enum.Parse on a bad "Status" string surfaces during deserialization.
            set { Status = (RunningApplicationStatus)Enum.Parse(typeof(RunningApplicationStatus), value); }
        }

        [DataMember]
        public String Store { get; set; }

        [DataMember]
        public String Server { get; set; }
    }

    /// <summary>
    /// Groups the applications of one session, addressed by the site, machine and session ids it
    /// carries.
    /// </summary>
    [DataContract]
    public class RunningApplicationsData
    {
        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// No constructor creates this collection, so it stays null unless the sender supplies it.
        /// </summary>
        [DataMember]
        public Collection<RunningApplicationData> Applications { get; set; }
    }

    /// <summary>
    /// One process row. CPUUsage and MemoryUsageInKB are plain ints taken as sent, with no range
    /// applied in this class.
    /// </summary>
    [DataContract]
    public class RunningProcessData
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public String ImageName { get; set; }

        [DataMember]
        public int CPUUsage { get; set; }

        [DataMember]
        public int MemoryUsageInKB { get; set; }

        [DataMember]
        public String Username { get; set; }
    }

    /// <summary>
    /// Uses the same site, machine and session addressing as RunningApplicationsData but holds
    /// process rows; Processes likewise starts null.
    /// </summary>
    [DataContract]
    public class RunningProcessesData
    {
        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public string MachineId { get; set; }

        [DataMember]
        public string SessionId { get; set; }

        [DataMember]
        public Collection<RunningProcessData> Processes { get; set; }
    }

    /// <summary>
    /// Per-site authorization snapshot: three enum-keyed maps and one string-keyed map of
    /// true/false flags, plus the names of plugins reported unavailable.
    /// </summary>
    [DataContract]
    public class SiteData
    {
        /// <summary>
        /// Gives each of the four maps and the plugin list an empty instance when the object is
        /// built in code. DataContractSerializer does not run constructors, so a deserialized
        /// instance holds only what the payload had, and an omitted map stays null.
        /// </summary>
        public SiteData()
        {
            PageAuthorizationData = new Map<AuthorizablePage, bool>();
            ActionAuthorizationData = new Map<AuthorizableAction, bool>();
            LicenseAuthorizationData = new Map<LicensableFeature, bool>();
            LicensedPluginsAuthorizationData = new Map<string, bool>(); 
            UnavailablePlugins = new Collection<String>();
        }

        /// <summary>
        /// Maps a SiteInfo member by member, renaming AuthorizationData to ActionAuthorizationData
        /// and UpsellEnabled to UpgradeEnabled. A null siteInfo throws NullReferenceException on
        /// the first read.
        /// </summary>
        public SiteData(SiteInfo siteInfo)
        {
            Id = siteInfo.Id;
            Name = siteInfo.Name;
            PageAuthorizationData = siteInfo.PageAuthorizationData; 
            ActionAuthorizationData = siteInfo.AuthorizationData;
            LicenseAuthorizationData = siteInfo.LicenseAuthorizationData;
            // SiteInfo is not read for this map: it starts empty here, so any plugin flags must be
            // added by the caller after construction.
            LicensedPluginsAuthorizationData = new Map<String, bool>();
            UnavailablePlugins = siteInfo.UnavailablePlugins;
            UpgradeEnabled = siteInfo.UpsellEnabled;
            LicenseServerAlertsAvailable = siteInfo.LicenseServerAlertsAvailable;
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool LicenseServerAlertsAvailable { get; set; }
       
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool UpgradeEnabled { get; set; }

        [DataMember]
        public Map<AuthorizablePage, bool> PageAuthorizationData { get; set; }
       
        [DataMember]
        public Map<AuthorizableAction, bool> ActionAuthorizationData { get; set; }

        [DataMember]
        public Map<LicensableFeature, bool> LicenseAuthorizationData { get; set; }

        [DataMember]
        public Map<String, bool> LicensedPluginsAuthorizationData { get; set; }

        [DataMember]
        public Collection<String> UnavailablePlugins { get; set; }
    }

    /// <summary>
    /// Pairs a site id with the per-view match totals for that site.
    /// </summary>
    [DataContract]
    public class SiteViewsMatchingTotalsData
    {
        /// <summary>
        /// The only constructor takes both values. Code outside the class cannot replace
        /// ViewsMatchingTotals afterwards because its setter is private.
        /// </summary>
        public SiteViewsMatchingTotalsData(string siteId, Collection<ViewMatchingTotalsData> matchingViews)
        {
            SiteId = siteId;
            ViewsMatchingTotals = matchingViews;
        }

        [DataMember]
        public String SiteId { get; set; }

        /// <summary>
        /// DataContractSerializer can still assign through the private setter when reading a
        /// payload, so deserialization fills this member without a public setter or a parameterless
        /// constructor.
        /// </summary>
        [DataMember]
        public Collection<ViewMatchingTotalsData> ViewsMatchingTotals { get; private set; }
    }

    /// <summary>
    /// The five machine basics, inherited by ConnectionDetailsFieldsData and
    /// RDSMachineDetailsFieldsData.
    /// </summary>
    [DataContract]
    public class MachineDetailsFieldsData
    {
        [DataMember]
        public String MachineName { get; set; }

        [DataMember]
        public String DnsName { get; set; }

        [DataMember]
        public String IPAddress { get; set; }

        [DataMember]
        public String AgentVersion { get; set; }

        [DataMember]
        public String DeliveryGroupName { get; set; }
    }

    /// <summary>
    /// Adds connection data to the machine basics. In the serialized contract the base class
    /// members come before these.
    /// </summary>
    [DataContract]
    public class ConnectionDetailsFieldsData : MachineDetailsFieldsData
    {
        [DataMember]
        public String AssociatedUserName { get; set; }

        [DataMember]
        public String AssociatedUserUpn { get; set; }

        [DataMember]
        public String AssociatedUserFullName { get; set; }

        /// <summary>
        /// Null means no failure type is set. The string twin below keeps that null on the wire
        /// rather than turning it into a default name.
        /// </summary>
        public Nullable<ConnectionFailureType> ConnectionFailureType { get; set; }

        [DataMember(Name = "ConnectionFailureType")]
        public String ConnectionFailureTypeString
        {
            get { return ConnectionFailureType == null ? null : ConnectionFailureType.Value.ToString(); }
            // Null stays null in both directions, so only a non-null string is parsed. An empty
            // string is not null and still throws ArgumentException from Enum.Parse. The same
            // pattern is used for each nullable enum in this file.
            set { ConnectionFailureType = value == null ? (Nullable<ConnectionFailureType>)null : (ConnectionFailureType)Enum.Parse(typeof(ConnectionFailureType), value); }
        }

        public Nullable<ConnectionFailureReason> ConnectionFailureReason { get; set; }

        [DataMember(Name = "ConnectionFailureReason")]
        public String ConnectionFailureReasonString
        {
            get { return ConnectionFailureReason == null ? null : ConnectionFailureReason.Value.ToString(); }
            set { ConnectionFailureReason = value == null ? (Nullable<ConnectionFailureReason>)null : (ConnectionFailureReason)Enum.Parse(typeof(ConnectionFailureReason), value); }
        }

        /// <summary>
        /// The three time-like members are nullable longs passed through as they are; this class
        /// does no unit conversion on them.
        /// </summary>
        [DataMember]
        public Nullable<long> ConnectionFailureTime { get; set; }

        [DataMember]
        public Nullable<long> ConnectionStartTime { get; set; }

        [DataMember]
        public Nullable<long> BrokeringDurationInMS { get; set; }

        [DataMember]
        public String ClientName { get; set; }

        [DataMember]
        public String ClientAddress { get; set; }

        [DataMember]
        public String ClientVersion { get; set; }

        [DataMember]
        public String Protocol { get; set; }

        /// <summary>
        /// Three-valued: null is sent distinctly from false.
        /// </summary>
        [DataMember]
        public Nullable<bool> SecureICAActive { get; set; }

        [DataMember]
        public String ConnectedViaHostName { get; set; }

        [DataMember]
        public String ConnectedViaIP { get; set; }

        [DataMember]
        public String LaunchedViaHostName { get; set; }

        [DataMember]
        public String LaunchedViaIP { get; set; }

        public Nullable<SessionSupport> SessionSupport { get; set; }

        [DataMember(Name = "SessionSupport")]
        public String SessionSupportString
        {
            get { return SessionSupport == null ? null : SessionSupport.Value.ToString(); }
            set { SessionSupport = value == null ? (Nullable<SessionSupport>)null : (SessionSupport)Enum.Parse(typeof(SessionSupport), value); }
        }
    }

    /// <summary>
    /// Connection detail envelope: ids, the descriptive Fields, and the state of the last power and
    /// session control actions.
    /// </summary>
    [DataContract]
    public class ConnectionDetailsData
    {
        /// <summary>
        /// Fields is pre-created only for instances built in code. A deserialized instance gets
        /// Fields from the payload or keeps it null.
        /// </summary>
        public ConnectionDetailsData()
        {
            Fields = new ConnectionDetailsFieldsData();
        }

        [DataMember]
        public ConnectionDetailsFieldsData Fields { get; set; }

        [DataMember]
        public String Id { get; set; }

        [DataMember]
        public String MachineId { get; set; }

        [DataMember]
        public String SessionId { get; set; }

        [DataMember]
        public Nullable<bool> LastPowerControlActionPending { get; set; }

        /// <summary>
        /// Together with its pending flag, time and failure reason, this forms the last
        /// power-control group. Each enum in the group goes out through its string twin.
        /// </summary>
        public Nullable<PowerControlOperation> LastPowerControlAction { get; set; }

        [DataMember(Name = "LastPowerControlAction")]
        public String LastPowerControlActionString
        {
            get { return LastPowerControlAction == null ? null : LastPowerControlAction.Value.ToString(); }
            set { LastPowerControlAction = value == null ? (Nullable<PowerControlOperation>)null : (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), value); }
        }

        [DataMember]
        public Nullable<long> LastPowerControlActionTime { get; set; }

        public Nullable<PowerControlActionFailureReason> LastPowerControlActionFailureReason { get; set; }

        [DataMember(Name = "LastPowerControlActionFailureReason")]
        public String LastPowerControlActionFailureReasonString
        {
            get { return LastPowerControlActionFailureReason == null ? null : LastPowerControlActionFailureReason.Value.ToString(); }
            set { LastPowerControlActionFailureReason = value == null ? (Nullable<PowerControlActionFailureReason>)null : (PowerControlActionFailureReason)Enum.Parse(typeof(PowerControlActionFailureReason), value); }
        }

        /// <summary>
        /// Session-control counterpart of the power-control group above, with the same nullable
        /// string conversion.
        /// </summary>
        [DataMember]
        public Nullable<bool> LastSessionControlActionPending { get; set; }

        public Nullable<SessionControlOperation> LastSessionControlAction { get; set; }

        [DataMember(Name = "LastSessionControlAction")]
        public String LastSessionControlActionString
        {
            get { return LastSessionControlAction == null ? null : LastSessionControlAction.Value.ToString(); }
            set { LastSessionControlAction = value == null ? (Nullable<SessionControlOperation>)null : (SessionControlOperation)Enum.Parse(typeof(SessionControlOperation), value); }
        }

        [DataMember]
        public Nullable<long> LastSessionControlActionTime { get; set; }

        public Nullable<SessionControlActionFailureReason> LastSessionControlActionFailureReason { get; set; }

        [DataMember(Name = "LastSessionControlActionFailureReason")]
        public String LastSessionControlActionFailureReasonString
        {
            get { return LastSessionControlActionFailureReason == null ? null : LastSessionControlActionFailureReason.Value.ToString(); }
            set { LastSessionControlActionFailureReason = value == null ? (Nullable<SessionControlActionFailureReason>)null : (SessionControlActionFailureReason)Enum.Parse(typeof(SessionControlActionFailureReason), value); }
        }
    }

    /// <summary>
    /// Search request for a paged, sorted, filtered list whose columns are values of T. T has no
    /// constraint, so Enum.Parse throws ArgumentException whenever T is not an enum type.
    /// </summary>
    [DataContract]
    public class SearchConfig<T>
    {
        [DataMember]
        public string SiteId { get; set; }

        [DataMember]
        public Int32 Offset { get; set; }

        [DataMember]
        public Int32 Limit { get; set; }

        /// <summary>
        /// The typed column list. Only VisibleColumnsString is serialized, under the name
        /// "VisibleColumns".
        /// </summary>
        public Collection<T> VisibleColumns { get; set; }

        [DataMember(Name = "VisibleColumns")]
        public Collection<String> VisibleColumnsString
        {
            // Builds a fresh list of names on each read, so adding to the returned collection does
            // not change VisibleColumns. Reading while VisibleColumns is null throws
            // NullReferenceException.
            get
            {
                Collection<String> columnStrings = new Collection<string>();
                foreach (T column in VisibleColumns)
                {
                    columnStrings.Add(column.ToString());
                }
                return columnStrings;
            }
            set
            {
                // Replaces VisibleColumns with a new collection rather than appending, keeping the
                // incoming order and any duplicates. A null value throws from the foreach.
                VisibleColumns = new Collection<T>();
                foreach (String columnString in value)
                {
                    // For example, incoming ["2", "0"] yields VisibleColumns holding (T)2 then
                    // (T)0, and a later read returns their names in that order. One bad name
                    // aborts the set partway, after VisibleColumns has already been replaced.
                    T column = (T)Enum.Parse(typeof(T), columnString);
                    VisibleColumns.Add(column);
                }
            }
        }

        /// <summary>
        /// Defaults to the zero value of T, so an unset SortField serializes as the name of that
        /// value.
        /// </summary>
        public T SortField { get; set; }

        [DataMember(Name = "SortField")]
        public String SortFieldString
        {
            get { return SortField.ToString(); }
            set { SortField = (T)Enum.Parse(typeof(T), value); }
        }

        [DataMember]
        public bool Ascending { get; set; }

        /// <summary>
        /// The criteria are typed by the same T, so they refer to the same set of fields as the
        /// columns and the sort field.
        /// </summary>
        [DataMember]
        public Collection<SearchCriterion<T>> Filters { get; set; }
    }

    /// <summary>
    /// Connection search: the generic search members plus a historical time range.
    /// </summary>
    [DataContract]
    public class ConnectionSearchConfig : SearchConfig<ConnectionField>
    {
        /// <summary>
        /// Not nullable. A null "TimeRange" string throws ArgumentNullException from Enum.Parse. If
        /// the member is absent, the setter is never called and TimeRange keeps its zero value.
        /// </summary>
        public HistoricalSearchTimeRange TimeRange { get; set; }

        [DataMember(Name = "TimeRange")]
        public String TimeRangeString
        {
            get { return TimeRange.ToString(); }
            set { TimeRange = (HistoricalSearchTimeRange)Enum.Parse(typeof(HistoricalSearchTimeRange), value); }
        }
    }

    /// <summary>
    /// Saved view: an identity, the page view it belongs to, and the same sort, visible-field and
    /// filter settings as SearchConfig&lt;T&gt;, with the visible list named VisibleFields.
    /// </summary>
    [DataContract]
    public class ViewDefinition<T>
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Exposed on the wire only as its name, under "PageView".
        /// </summary>
        public SliceNDicePageView PageView { get; set; }

        [DataMember(Name = "PageView")]
        public String PageViewString
        {
            get { return PageView.ToString(); }
            set { PageView = (SliceNDicePageView)Enum.Parse(typeof(SliceNDicePageView), value); }
        }

        public T SortField { get; set; }

        [DataMember(Name = "SortField")]
        public String SortFieldString
        {
            get { return SortField.ToString(); }
            set { SortField = (T)Enum.Parse(typeof(T), value); }
        }

        [DataMember]
        public bool Ascending { get; set; }

        public Collection<T> VisibleFields { get; set; }

        /// <summary>
        /// Same round trip as VisibleColumnsString: a fresh list of names per read and a full
        /// replacement per write. A null VisibleFields on read, or a null incoming list on write,
        /// throws.
        /// </summary>
        [DataMember(Name = "VisibleFields")]
        public Collection<String> VisibleFieldsString
        {
            get
            {
                Collection<String> fieldStrings = new Collection<string>();
                foreach (T field in VisibleFields)
                {
                    fieldStrings.Add(field.ToString());
                }
                return fieldStrings;
            }
            set
            {
                VisibleFields = new Collection<T>();
                foreach (String fieldString in value)
                {
                    T field = (T)Enum.Parse(typeof(T), fieldString);
                    VisibleFields.Add(field);
                }
            }
        }

        [DataMember]
        public Collection<SearchCriterion<T>> Filters { get; set; }
    }

    /// <summary>
    /// Adds the historical time range to a connection view, converted as in ConnectionSearchConfig.
    /// </summary>
    [DataContract]
    public class ConnectionsViewDefinition : ViewDefinition<ConnectionField>
    {
        public HistoricalSearchTimeRange TimeRange { get; set; }

        [DataMember(Name = "TimeRange")]
        public String TimeRangeString
        {
            get { return TimeRange.ToString(); }
            set { TimeRange = (HistoricalSearchTimeRange)Enum.Parse(typeof(HistoricalSearchTimeRange), value); }
        }
    }

    /// <summary>
    /// Carries the same five members as MachineDetailsFieldsData but does not derive from it, so an
    /// instance of one cannot be passed where the other is expected.
    /// </summary>
    [DataContract]
    public class MachineDetailsData
    {
        [DataMember]
        public String MachineName { get; set; }

        [DataMember]
        public String DnsName { get; set; }

        [DataMember]
        public String IPAddress { get; set; }
  
        [DataMember]
        public String AgentVersion { get; set; }

        [DataMember]
        public String DeliveryGroupName { get; set; }
    }

    /// <summary>
    /// Load figures as doubles, passed through with no scaling or range applied here.
    /// </summary>
    [DataContract]
    public class LoadEvaluatorData
    {
        [DataMember]
        public Double TotalLoad { get; set; }

        [DataMember]
        public Double CPULoad { get; set; }

        [DataMember]
        public Double MemoryLoad { get; set; }

        [DataMember]
        public Double DiskLoad { get; set; }

        [DataMember]
        public Double SessionCountLoad { get; set; }    
    }

    /// <summary>
    /// RDS machine fields: the machine basics plus catalog, provisioning, failure, power,
    /// maintenance, session count, load and hosting details.
    /// </summary>
    [DataContract]
    public class RDSMachineDetailsFieldsData : MachineDetailsFieldsData
    {
        /// <summary>
        /// LoadEvaluator is non-null for instances built in code; a deserialized instance holds
        /// whatever the payload had.
        /// </summary>
        public RDSMachineDetailsFieldsData()
        {
            LoadEvaluator = new LoadEvaluatorData();
        }

        [DataMember]
        public String CatalogName { get; set; }

        [DataMember]
        public Nullable<bool> IsPhysical { get; set; }

        public Nullable<ProvisioningType> ProvisioningType { get; set; }

        /// <summary>
        /// Follows the nullable enum string pattern described for ConnectionFailureType: null stays
        /// null, and any other string must parse.
        /// </summary>
        [DataMember(Name = "ProvisioningType")]
        public String ProvisioningTypeString
        {
            get { return ProvisioningType == null ? null : ProvisioningType.Value.ToString(); }
            set { ProvisioningType = value == null ? (Nullable<ProvisioningType>)null : (ProvisioningType)Enum.Parse(typeof(ProvisioningType), value); }
        }

        public Nullable<DesktopKind> DesktopKind { get; set; }

        [DataMember(Name = "DesktopKind")]
        public String DesktopKindString
        {
            get { return DesktopKind == null ? null : DesktopKind.Value.ToString(); }
            set { DesktopKind = value == null ? (Nullable<DesktopKind>)null : (DesktopKind)Enum.Parse(typeof(DesktopKind), value); }
        }

        public Nullable<MachineFailureType> MachineFailureType { get; set; }

        [DataMember(Name = "MachineFailureType")]
        public String MachineFailureTypeString
        {
            get { return MachineFailureType == null ? null : MachineFailureType.Value.ToString(); }
            set { MachineFailureType = value == null ? (Nullable<MachineFailureType>)null : (MachineFailureType)Enum.Parse(typeof(MachineFailureType), value); }
        }

        public Nullable<MachineFailureReason> MachineFailureReason { get; set; }

        [DataMember(Name = "MachineFailureReason")]
        public String MachineFailureReasonString
        {
            get { return MachineFailureReason == null ? null : MachineFailureReason.Value.ToString(); }
            set { MachineFailureReason = value == null ? (Nullable<MachineFailureReason>)null : (MachineFailureReason)Enum.Parse(typeof(MachineFailureReason), value); }
        }

        [DataMember]
        public Nullable<long> MachineFailureTime { get; set; }

        [DataMember]
        public Nullable<bool> IsPreparing { get; set; }

        public Nullable<MachinePowerState> PowerState { get; set; }

        [DataMember(Name = "PowerState")]
        public String PowerStateString
        {
            get { return PowerState == null ? null : PowerState.Value.ToString(); }
            set { PowerState = value == null ? (Nullable<MachinePowerState>)null : (MachinePowerState)Enum.Parse(typeof(MachinePowerState), value); }
        }

        [DataMember]
        public Nullable<int> NumberOfSessions { get; set; }

        [DataMember]
        public String OSType { get; set; }

        public Nullable<MaintenanceMode> MaintenanceMode { get; set; }

        [DataMember(Name = "MaintenanceMode")]
        public String MaintenanceModeString
        {
            get { return MaintenanceMode == null ? null : MaintenanceMode.Value.ToString(); }
            set { MaintenanceMode = value == null ? (Nullable<MaintenanceMode>)null : (MaintenanceMode)Enum.Parse(typeof(MaintenanceMode), value); }
        }

        /// <summary>
        /// A nested contract, serialized as an object rather than through a string twin.
        /// </summary>
        [DataMember]
        public LoadEvaluatorData LoadEvaluator { get; set; }

        [DataMember]
        public String ControllerDnsName { get; set; }

        public Nullable<WindowsConnectionSetting> WindowsConnectionSetting { get; set; }

        [DataMember(Name = "WindowsConnectionSetting")]
        public String WindowsConnectionSettingString
        {
            get { return WindowsConnectionSetting == null ? null : WindowsConnectionSetting.Value.ToString(); }
            set { WindowsConnectionSetting = value == null ? (Nullable<WindowsConnectionSetting>)null : (WindowsConnectionSetting)Enum.Parse(typeof(WindowsConnectionSetting), value); }
        }

        [DataMember]
        public String HypervisorConnectionName { get; set; }

        [DataMember]
        public String HostingServerName { get; set; }

        [DataMember]
        public String HostedMachineName { get; set; }

        [DataMember]
        public Nullable<bool> ImageOutOfDate { get; set; }
    }

    /// <summary>
    /// RDS machine envelope: Id, the descriptive Fields and the power-control group only. Unlike
    /// ConnectionDetailsData, it carries no machine or session id and no session-control state.
    /// </summary>
    [DataContract]
    public class RDSMachineDetailsData
    {
        /// <summary>
        /// Same construction rule as ConnectionDetailsData: Fields is pre-created in code but not
        /// by deserialization.
        /// </summary>
        public RDSMachineDetailsData()
        {
            Fields = new RDSMachineDetailsFieldsData();
        }

        [DataMember]
        public RDSMachineDetailsFieldsData Fields { get; set; }

        [DataMember]
        public String Id { get; set; }

        [DataMember]
        public Nullable<bool> LastPowerControlActionPending { get; set; }

        public Nullable<PowerControlOperation> LastPowerControlAction { get; set; }

        [DataMember(Name = "LastPowerControlAction")]
        public String LastPowerControlActionString
        {
            get { return LastPowerControlAction == null ? null : LastPowerControlAction.Value.ToString(); }
            set { LastPowerControlAction = value == null ? (Nullable<PowerControlOperation>)null : (PowerControlOperation)Enum.Parse(typeof(PowerControlOperation), value); }
        }

        [DataMember]
        public Nullable<long> LastPowerControlActionTime { get; set; }

        public Nullable<PowerControlActionFailureReason> LastPowerControlActionFailureReason { get; set; }

        [DataMember(Name = "LastPowerControlActionFailureReason")]
        public String LastPowerControlActionFailureReasonString
        {
            get { return LastPowerControlActionFailureReason == null ? null : LastPowerControlActionFailureReason.Value.ToString(); }
            set { LastPowerControlActionFailureReason = value == null ? (Nullable<PowerControlActionFailureReason>)null : (PowerControlActionFailureReason)Enum.Parse(typeof(PowerControlActionFailureReason), value); }
        }
    }
}
