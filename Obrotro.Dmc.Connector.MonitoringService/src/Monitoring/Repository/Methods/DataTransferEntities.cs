using System;
using System.Data.Services.Client;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.Linq;
using System.Xml;
namespace Obrotro.Monitoring.Repository.Methods
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
    public class DataTransferEntities : DataServiceContext
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<ConnectionFailureTrend> _ConnectionFailureTrends;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<MachineFailureTrend> _MachineFailureTrends;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<TrendItem> _TrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<DesktopGroupBreakdown> _DesktopGroupBreakdowns;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LogOnBreakdown> _LogOnBreakdowns;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LogOnStepItem> _LogOnStepItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<MonitoringEnumeration> _MonitoringEnums;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<MonitoringEnumItem> _MonitoringEnumItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<DesktopGroupDataTransfer> _DesktopGroups;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<SessionSummary> _SessionSummaries;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LoadIndexTrendItem> _LoadIndexTrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<NameValuePair> _NameValuePairs;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LoadIndexTrend> _LoadIndexTrends;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<LogOnDurationTrendItem> _LogOnDurationTrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<GroupedTrendItem> _GroupedTrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<GroupedLogOnDurationTrendItem> _GroupedLogOnDurationTrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<ConnectionDetail> _ConnectionDetails;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<SpecificAppUsageTrendItems> _SpecificAppUsageTrendItems;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<UserApplicationUsage> _UserApplicationUsages;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private DataServiceQuery<ApplicationUsage> _ApplicationUsage;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataTransferEntities(System.Uri serviceRoot) : 
                base(serviceRoot)
        {
            this.ResolveName = new System.Func<System.Type, string>(this.ResolveNameFromType);
            this.ResolveType = new System.Func<string, System.Type>(this.ResolveTypeFromName);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected System.Type ResolveTypeFromName(string typeName)
        {
            System.Type resolvedType = typeName.StartsWith("Obrotro.Monitor.Repository.", global::System.StringComparison.Ordinal) ? this.GetType().Assembly.GetType("Obrotro.Monitoring.Repository" + typeName.Substring("Obrotro.Monitor.Repository".Length)) : null;
            if ((resolvedType != null))
            {
                return resolvedType;
            }
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        protected string ResolveNameFromType(System.Type clientType)
        {
            if (clientType.Namespace.Equals("Obrotro.Monitoring.Repository", System.StringComparison.Ordinal))
            {
                return ("Obrotro.Monitor.Repository." + clientType.Name);
            }
            return null;
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<ConnectionFailureTrend> ConnectionFailureTrends
        {
            get
            {
                if ((this._ConnectionFailureTrends == null))
                {
                    this._ConnectionFailureTrends = base.CreateQuery<ConnectionFailureTrend>("ConnectionFailureTrends");
                }
                return this._ConnectionFailureTrends;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<MachineFailureTrend> MachineFailureTrends
        {
            get
            {
                if ((this._MachineFailureTrends == null))
                {
                    this._MachineFailureTrends = base.CreateQuery<MachineFailureTrend>("MachineFailureTrends");
                }
                return this._MachineFailureTrends;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<TrendItem> TrendItems
        {
            get
            {
                if ((this._TrendItems == null))
                {
                    this._TrendItems = base.CreateQuery<TrendItem>("TrendItems");
                }
                return this._TrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<DesktopGroupBreakdown> DesktopGroupBreakdowns
        {
            get
            {
                if ((this._DesktopGroupBreakdowns == null))
                {
                    this._DesktopGroupBreakdowns = base.CreateQuery<DesktopGroupBreakdown>("DesktopGroupBreakdowns");
                }
                return this._DesktopGroupBreakdowns;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LogOnBreakdown> LogOnBreakdowns
        {
            get
            {
                if ((this._LogOnBreakdowns == null))
                {
                    this._LogOnBreakdowns = base.CreateQuery<LogOnBreakdown>("LogOnBreakdowns");
                }
                return this._LogOnBreakdowns;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LogOnStepItem> LogOnStepItems
        {
            get
            {
                if ((this._LogOnStepItems == null))
                {
                    this._LogOnStepItems = base.CreateQuery<LogOnStepItem>("LogOnStepItems");
                }
                return this._LogOnStepItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<MonitoringEnumeration> MonitoringEnums
        {
            get
            {
                if ((this._MonitoringEnums == null))
                {
                    this._MonitoringEnums = base.CreateQuery<MonitoringEnumeration>("MonitoringEnums");
                }
                return this._MonitoringEnums;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<MonitoringEnumItem> MonitoringEnumItems
        {
            get
            {
                if ((this._MonitoringEnumItems == null))
                {
                    this._MonitoringEnumItems = base.CreateQuery<MonitoringEnumItem>("MonitoringEnumItems");
                }
                return this._MonitoringEnumItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<DesktopGroupDataTransfer> DesktopGroups
        {
            get
            {
                if ((this._DesktopGroups == null))
                {
                    this._DesktopGroups = base.CreateQuery<DesktopGroupDataTransfer>("DesktopGroups");
                }
                return this._DesktopGroups;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<SessionSummary> SessionSummaries
        {
            get
            {
                if ((this._SessionSummaries == null))
                {
                    this._SessionSummaries = base.CreateQuery<SessionSummary>("SessionSummaries");
                }
                return this._SessionSummaries;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LoadIndexTrendItem> LoadIndexTrendItems
        {
            get
            {
                if ((this._LoadIndexTrendItems == null))
                {
                    this._LoadIndexTrendItems = base.CreateQuery<LoadIndexTrendItem>("LoadIndexTrendItems");
                }
                return this._LoadIndexTrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<NameValuePair> NameValuePairs
        {
            get
            {
                if ((this._NameValuePairs == null))
                {
                    this._NameValuePairs = base.CreateQuery<NameValuePair>("NameValuePairs");
                }
                return this._NameValuePairs;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LoadIndexTrend> LoadIndexTrends
        {
            get
            {
                if ((this._LoadIndexTrends == null))
                {
                    this._LoadIndexTrends = base.CreateQuery<LoadIndexTrend>("LoadIndexTrends");
                }
                return this._LoadIndexTrends;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<LogOnDurationTrendItem> LogOnDurationTrendItems
        {
            get
            {
                if ((this._LogOnDurationTrendItems == null))
                {
                    this._LogOnDurationTrendItems = base.CreateQuery<LogOnDurationTrendItem>("LogOnDurationTrendItems");
                }
                return this._LogOnDurationTrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<GroupedTrendItem> GroupedTrendItems
        {
            get
            {
                if ((this._GroupedTrendItems == null))
                {
                    this._GroupedTrendItems = base.CreateQuery<GroupedTrendItem>("GroupedTrendItems");
                }
                return this._GroupedTrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<GroupedLogOnDurationTrendItem> GroupedLogOnDurationTrendItems
        {
            get
            {
                if ((this._GroupedLogOnDurationTrendItems == null))
                {
                    this._GroupedLogOnDurationTrendItems = base.CreateQuery<GroupedLogOnDurationTrendItem>("GroupedLogOnDurationTrendItems");
                }
                return this._GroupedLogOnDurationTrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<ConnectionDetail> ConnectionDetails
        {
            get
            {
                if ((this._ConnectionDetails == null))
                {
                    this._ConnectionDetails = base.CreateQuery<ConnectionDetail>("ConnectionDetails");
                }
                return this._ConnectionDetails;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<SpecificAppUsageTrendItems> SpecificAppUsageTrendItems
        {
            get
            {
                if ((this._SpecificAppUsageTrendItems == null))
                {
                    this._SpecificAppUsageTrendItems = base.CreateQuery<SpecificAppUsageTrendItems>("SpecificAppUsageTrendItems");
                }
                return this._SpecificAppUsageTrendItems;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<UserApplicationUsage> UserApplicationUsages
        {
            get
            {
                if ((this._UserApplicationUsages == null))
                {
                    this._UserApplicationUsages = base.CreateQuery<UserApplicationUsage>("UserApplicationUsages");
                }
                return this._UserApplicationUsages;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public DataServiceQuery<ApplicationUsage> ApplicationUsage
        {
            get
            {
                if ((this._ApplicationUsage == null))
                {
                    this._ApplicationUsage = base.CreateQuery<ApplicationUsage>("ApplicationUsage");
                }
                return this._ApplicationUsage;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToConnectionFailureTrends(ConnectionFailureTrend connectionFailureTrend)
        {
            base.AddObject("ConnectionFailureTrends", connectionFailureTrend);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMachineFailureTrends(MachineFailureTrend machineFailureTrend)
        {
            base.AddObject("MachineFailureTrends", machineFailureTrend);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToTrendItems(TrendItem trendItem)
        {
            base.AddObject("TrendItems", trendItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToDesktopGroupBreakdowns(DesktopGroupBreakdown desktopGroupBreakdown)
        {
            base.AddObject("DesktopGroupBreakdowns", desktopGroupBreakdown);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLogOnBreakdowns(LogOnBreakdown logOnBreakdown)
        {
            base.AddObject("LogOnBreakdowns", logOnBreakdown);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLogOnStepItems(LogOnStepItem logOnStepItem)
        {
            base.AddObject("LogOnStepItems", logOnStepItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMonitoringEnums(MonitoringEnumeration monitoringEnumeration)
        {
            base.AddObject("MonitoringEnums", monitoringEnumeration);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToMonitoringEnumItems(MonitoringEnumItem monitoringEnumItem)
        {
            base.AddObject("MonitoringEnumItems", monitoringEnumItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToDesktopGroups(DesktopGroupDataTransfer desktopGroupDataTransfer)
        {
            base.AddObject("DesktopGroups", desktopGroupDataTransfer);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToSessionSummaries(SessionSummary sessionSummary)
        {
            base.AddObject("SessionSummaries", sessionSummary);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLoadIndexTrendItems(LoadIndexTrendItem loadIndexTrendItem)
        {
            base.AddObject("LoadIndexTrendItems", loadIndexTrendItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToNameValuePairs(NameValuePair nameValuePair)
        {
            base.AddObject("NameValuePairs", nameValuePair);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLoadIndexTrends(LoadIndexTrend loadIndexTrend)
        {
            base.AddObject("LoadIndexTrends", loadIndexTrend);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToLogOnDurationTrendItems(LogOnDurationTrendItem logOnDurationTrendItem)
        {
            base.AddObject("LogOnDurationTrendItems", logOnDurationTrendItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToGroupedTrendItems(GroupedTrendItem groupedTrendItem)
        {
            base.AddObject("GroupedTrendItems", groupedTrendItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToGroupedLogOnDurationTrendItems(GroupedLogOnDurationTrendItem groupedLogOnDurationTrendItem)
        {
            base.AddObject("GroupedLogOnDurationTrendItems", groupedLogOnDurationTrendItem);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToConnectionDetails(ConnectionDetail connectionDetail)
        {
            base.AddObject("ConnectionDetails", connectionDetail);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToSpecificAppUsageTrendItems(SpecificAppUsageTrendItems specificAppUsageTrendItems)
        {
            base.AddObject("SpecificAppUsageTrendItems", specificAppUsageTrendItems);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToUserApplicationUsages(UserApplicationUsage userApplicationUsage)
        {
            base.AddObject("UserApplicationUsages", userApplicationUsage);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        public void AddToApplicationUsage(ApplicationUsage applicationUsage)
        {
            base.AddObject("ApplicationUsage", applicationUsage);
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
        private abstract class GeneratedEdmModel
        {

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart0 = "<edmx:Edmx Version=\"1.0\" xmlns:edmx=\"http://schemas.microsoft.com/ado/2007/06/edmx\"><edmx:DataService" +
                "s m:DataServiceVersion=\"3.0\" m:MaxDataServiceVersion=\"3.0\" xmlns:m=\"http://schem" +
                "as.microsoft.com/ado/2007/08/dataservices/metadata\"><Schema Namespace=\"Obrotro.Mo" +
                "nitor.Repository\" xmlns=\"http://schemas.microsoft.com/ado/2009/11/edm\"><EntityTyp" +
                "e Name=\"ConnectionFailureTrend\"><Key><PropertyRef Name=\"ConnectionFailureCode\" />" +
                "</Key><Property Name=\"ConnectionFailureCode\" Type=\"Edm.Int32\" Nullable=\"false\" /><" +
                "Property Name=\"TotalFailureCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=" +
                "\"TotalFailureDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><NavigationProperty Name=\"F" +
                "ailureTrend\" Relationship=\"Obrotro.Monitor.Repository.ConnectionFailureTrend_Fail" +
                "ureTrend\" ToRole=\"FailureTrend\" FromRole=\"ConnectionFailureTrend\" /><NavigationProper" +
                "ty Name=\"DesktopGroupBreakdown\" Relationship=\"Obrotro.Monitor.Repository.Connectio" +
                "nFailureTrend_DesktopGroupBreakdown\" ToRole=\"DesktopGroupBreakdown\" FromRole=\"Connecti" +
                "onFailureTrend\" /></EntityType><EntityType Name=\"MachineFailureTrend\"><Key><Property" +
                "Ref Name=\"MachineFailureType\" /></Key><Property Name=\"MachineFailureType\" Type=\"Edm.Int" +
                "32\" Nullable=\"false\" /><Property Name=\"TotalFailureCount\" Type=\"Edm.Int32\" Nullable=\"f" +
                "alse\" /><Property Name=\"TotalFailureDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Navig" +
                "ationProperty Name=\"FailureTrend\" Relationship=\"Obrotro.Monitor.Repository.Machine" +
                "FailureTrend_FailureTrend\" ToRole=\"FailureTrend\" FromRole=\"MachineFailureTrend\" /><Navi" +
                "gationProperty Name=\"DesktopGroupBreakdown\" Relationship=\"Obrotro.Monitor.Repositor" +
                "y.MachineFailureTrend_DesktopGroupBreakdown\" ToRole=\"DesktopGroupBreakdown\" FromRole=" +
                "\"MachineFailureTrend\" /></EntityType><EntityType Name=\"TrendItem\"><Key><PropertyRef Nam" +
                "e=\"Date\" /></Key><Property Name=\"Date\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property" +
                " Name=\"Value\" Type=\"Edm.Double\" /></EntityType><EntityType Name=\"DesktopGroupBreakdo" +
                "wn\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Count\" Type=\"Edm.Int32\" Null" +
                "able=\"false\" /><Property Name=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><NavigationProp" +
                "erty Name=\"DesktopGroup\" Relationship=\"Obrotro.Monitor.Repository.DesktopGroupBreak" +
                "down_DesktopGroup\" ToRole=\"DesktopGroup\" FromRole=\"DesktopGroupBreakdown\" /></EntityType" +
                "><EntityType Name=\"LogOnBreakdown\"><Key><PropertyRef Name=\"BreakdownType\" /></Key><Proper" +
                "ty Name=\"BreakdownType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"LogOnDate\"" +
                " Type=\"Edm.DateTime\" /><NavigationProperty Name=\"LogOnStepItems\" Relationship=\"" +
                "Obrotro.Monitor.Repository.LogOnBreakdown_LogOnStepItems\" ToRole=\"LogOnStepItems\" FromRole=" +
                "\"LogOnBreakdown\" /></EntityType><EntityType Name=\"LogOnStepItem\"><Key><PropertyRef Nam" +
                "e=\"LogOnStep\" /></Key><Property Name=\"LogOnStep\" Type=\"Edm.Int32\" Nullable=\"false\" /><" +
                "Property Name=\"Duration\" Type=\"Edm.Double\" /></EntityType><EntityType Name=\"Monitorin" +
                "gEnumeration\"><Key><PropertyRef Name=\"TypeName\" /></Key><Property Name=\"TypeName\" Typ" +
                "e=\"Edm.String\" Nullable=\"false\" /><NavigationProperty Name=\"Values\" Relationship" +
                "=\"Obrotro.Monitor.Repository.MonitoringEnumeration_Values\" ToRole=\"Values\" FromRole=" +
                "\"MonitoringEnumeration\" /></EntityType><EntityType Name=\"MonitoringEnumItem\"><Key><P" +
                "ropertyRef Name=\"Value\" /></Key><Property Name=\"Value\" Type=\"Edm.Int32\" Nullable=\"fals" +
                "e\" /><Property Name=\"Name\" Type=\"Edm.String\" /></EntityType><EntityType Name=\"Desktop" +
                "GroupDataTransfer\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Ed" +
                "m.Guid\" Nullable=\"false\" /><Property Name=\"Name\" Type=\"Edm.String\" /></EntityType><Enti" +
                "tyType Name=\"SessionSummary\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Averag" +
                "eSessionCount\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"AverageUserCount" +
                "\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"PeakUserCount\" Type=\"Edm.Int32\"" +
                " Nullable=\"false\" /><Property Name=\"UniqueUserCount\" Type=\"Edm.Int32\" Nullable=\"false" +
                "\" /><Property Name=\"AverageHoursPerDay\" Type=\"Edm.Double\" Nullable=\"false\" /><Property N" +
                "ame=\"Id\" Type=\"Edm.Guid\" Nullable=\"false\" /><NavigationProperty Name=\"DesktopGroup" +
                "\" Relationship=\"Obrotro.Monitor.Repository.SessionSummary_DesktopGroup\" ToRole=\"Deskt" +
                "opGroup\" FromRole=\"SessionSummary\" /></EntityType><EntityType Name=\"LoadIndexTrendItem" +
                "\"><Key><PropertyRef Name=\"Date\" /></Key><Property Name=\"Breakdown\" Type=\"Collection(" +
                "Obrotro.Monitor.Repository.KeyValuePair)\" Nullable=\"false\" /><Property Name=\"Effective" +
                "LoadIndex\" Type=\"Edm.Int32\" /><Property Name=\"Date\" Type=\"Edm.DateTime\" Nullable=\"fal" +
                "se\" /></EntityType><ComplexType Name=\"KeyValuePair\"><Property Name=\"Value\" Type=\"Edm.In" +
                "t32\" Nullable=\"false\" /><Property Name=\"Key\" Type=\"Edm.Int32\" Nullable=\"false\" /></Comple" +
                "xType><EntityType Name=\"NameValuePair\"><Key><PropertyRef Name=\"Name\" /></Key><Property" +
                " Name=\"Value\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Name\" Type=\"Edm.St" +
                "ring\" Nullable=\"false\" /></EntityType><EntityType Name=\"LoadIndexTrend\"><Key><PropertyRe" +
                "f Name=\"LoadIndexType\" /></Key><Property Name=\"LoadIndexType\" Type=\"Edm.Int32\" Nullab" +
                "le=\"false\" /><NavigationProperty Name=\"Trend\" Relationship=\"Obrotro.Monitor.Repositor" +
                "y.LoadIndexTrend_Trend\" ToRole=\"Trend\" FromRole=\"LoadIndexTrend\" /></EntityType><EntityTyp" +
                "e Name=\"LogOnDurationTrendItem\"><Key><PropertyRef Name=\"Date\" /></Key><Property Name=\"Du" +
                "ration\" Type=\"Edm.Double\" /><Property Name=\"Date\" Type=\"Edm.DateTime\" Nullable=\"false\"" +
                " /><NavigationProperty Name=\"Breakdown\" Relationship=\"Obrotro.Monitor.Repository.Lo" +
                "gOnDurationTrendItem_Breakdown\" ToRole=\"Breakdown\" FromRole=\"LogOnDurationTrendItem\" /><" +
                "/EntityType><EntityType Name=\"GroupedTrendItem\"><Key><PropertyRef Name=\"GroupByDate\" />" +
                "</Key><Property Name=\"Value\" Type=\"Edm.Double\" /><Property Name=\"GroupByDate\" Type=\"Edm.I" +
                "nt32\" Nullable=\"false\" /></EntityType><EntityType Name=\"GroupedLogOnDurationTrendItem\"><" +
                "Key><PropertyRef Name=\"GroupByDate\" /></Key><Property Name=\"Value\" Type=\"Edm.Double\" /><" +
                "Property Name=\"GroupByDate\" Type=\"Edm.Int32\" Nullable=\"false\" /><NavigationProperty Name" +
                "=\"Breakdown\" Relationship=\"Obrotro.Monitor.Repository.GroupedLogOnDurationTrendItem" +
                "_Breakdown\" ToRole=\"Breakdown\" FromRole=\"GroupedLogOnDurationTrendItem\" /></EntityType><E" +
                "ntityType Name=\"ConnectionDetail\"><Key><PropertyRef Name=\"SessionKey\" /></Key><Property" +
                " Name=\"SessionKey\" Type=\"Edm.Guid\" Nullable=\"false\" /><Property Name=\"ClientIP\" Type=" +
                "\"Edm.String\" /><Property Name=\"ConnectionDateTime\" Type=\"Edm.DateTime\" /><Property Name=" +
                "\"Failed\" Type=\"Edm.Boolean\" Nullable=\"false\" /><Property Name=\"ConnectionFailureCode\" Ty" +
                "pe=\"Edm.Int32\" Nullable=\"false\" /></EntityType><EntityType Name=\"SpecificAppUsageTrendIt" +
                "ems\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.DateTime\" Nullab" +
                "le=\"false\" /><NavigationProperty Name=\"PeakConcurrentApplicationInstances\" Relation" +
                "ship=\"Obrotro.Monitor.Repository.SpecificAppUsageTrendItems_PeakConcurrentApplication" +
                "Instances\" ToRole=\"PeakConcurrentApplicationInstances\" FromRole=\"SpecificAppUsageTren" +
                "dItems\" /><NavigationProperty Name=\"PeakDistinctUsers\" Relationship=\"Obrotro.Monitor.R" +
                "epository.SpecificAppUsageTrendItems_PeakDistinctUsers\" ToRole=\"PeakDistinctUsers\" Fro" +
                "mRole=\"SpecificAppUsageTrendItems\" /></EntityType><EntityType Name=\"UserApplicationUs" +
                "age\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type=\"Edm.DateTime\" Nulla" +
                "ble=\"false\" /><Property Name=\"UserName\" Type=\"Edm.String\" /><Property Name=\"TotalAppl" +
                "icationInstances\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"TotalApplication" +
                "Launches\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Applicati";

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart1 = "onUsageDurationInHours\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"Average" +
                "ApplicationUsageInHours\" Type=\"Edm.Double\" Nullable=\"false\" /></EntityType><EntityType" +
                " Name=\"ApplicationUsage\"><Key><PropertyRef Name=\"Id\" /></Key><Property Name=\"Id\" Type" +
                "=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"ApplicationId\" Type=\"Edm.Guid\" Nulla" +
                "ble=\"false\" /><Property Name=\"ApplicationName\" Type=\"Edm.String\" /><Property Name=\"App" +
                "licationFolder\" Type=\"Edm.String\" /><Property Name=\"PeakConcurrentApplicationInstance" +
                "s\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"TotalApplicationInstances\" Type" +
                "=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"TotalApplicationLaunches\" Type=\"Edm.Int3" +
                "2\" Nullable=\"false\" /><Property Name=\"ApplicationUsageDurationInHours\" Type=\"Edm.Double" +
                "\" Nullable=\"false\" /><Property Name=\"DistinctUsers\" Type=\"Edm.Int32\" /></EntityType><Co" +
                "mplexType Name=\"ApplicationUsageSummary\"><Property Name=\"Id\" Type=\"Edm.DateTime\" Nullabl" +
                "e=\"false\" /><Property Name=\"ApplicationUsageCount\" Type=\"Edm.Int32\" Nullable=\"false\" /" +
                "><Property Name=\"PeakConcurrentApplicationInstances\" Type=\"Edm.Int32\" Nullable=\"false\" />" +
                "<Property Name=\"TotalApplicationInstances\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property" +
                " Name=\"TotalApplicationLaunches\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"Ap" +
                "plicationUsageDurationInHours\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"Dist" +
                "inctUsers\" Type=\"Edm.Int32\" /></ComplexType><ComplexType Name=\"UserApplicationUsageSumma" +
                "ry\"><Property Name=\"Id\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Property Name=\"UserApp" +
                "licationUsageCount\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"TotalApplication" +
                "Instances\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"TotalApplicationLaunch" +
                "es\" Type=\"Edm.Int32\" Nullable=\"false\" /><Property Name=\"ApplicationUsageDurationInHour" +
                "s\" Type=\"Edm.Double\" Nullable=\"false\" /><Property Name=\"AverageApplicationUsageInHours" +
                "\" Type=\"Edm.Double\" Nullable=\"false\" /></ComplexType><Association Name=\"ConnectionFailu" +
                "reTrend_FailureTrend\"><End Type=\"Obrotro.Monitor.Repository.TrendItem\" Role=\"FailureTren" +
                "d\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.ConnectionFailureTrend\" Role=" +
                "\"ConnectionFailureTrend\" Multiplicity=\"*\" /></Association><Association Name=\"Connectio" +
                "nFailureTrend_DesktopGroupBreakdown\"><End Type=\"Obrotro.Monitor.Repository.DesktopGroupB" +
                "reakdown\" Role=\"DesktopGroupBreakdown\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Rep" +
                "ository.ConnectionFailureTrend\" Role=\"ConnectionFailureTrend\" Multiplicity=\"*\" /></Assoc" +
                "iation><Association Name=\"MachineFailureTrend_FailureTrend\"><End Type=\"Obrotro.Monitor.Re" +
                "pository.TrendItem\" Role=\"FailureTrend\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Re" +
                "pository.MachineFailureTrend\" Role=\"MachineFailureTrend\" Multiplicity=\"*\" /></Associatio" +
                "n><Association Name=\"MachineFailureTrend_DesktopGroupBreakdown\"><End Type=\"Obrotro.Monit" +
                "or.Repository.MachineFailureTrend\" Role=\"MachineFailureTrend\" Multiplicity=\"*\" /><End Ty" +
                "pe=\"Obrotro.Monitor.Repository.DesktopGroupBreakdown\" Role=\"DesktopGroupBreakdown\" Multipl" +
                "icity=\"*\" /></Association><Association Name=\"DesktopGroupBreakdown_DesktopGroup\"><End T" +
                "ype=\"Obrotro.Monitor.Repository.DesktopGroupDataTransfer\" Role=\"DesktopGroup\" Multiplicit" +
                "y=\"0..1\" /><End Type=\"Obrotro.Monitor.Repository.DesktopGroupBreakdown\" Role=\"DesktopGrou" +
                "pBreakdown\" Multiplicity=\"*\" /></Association><Association Name=\"LogOnBreakdown_LogOnStep" +
                "Items\"><End Type=\"Obrotro.Monitor.Repository.LogOnStepItem\" Role=\"LogOnStepItems\" Multipl" +
                "icity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.LogOnBreakdown\" Role=\"LogOnBreakdown\"" +
                " Multiplicity=\"*\" /></Association><Association Name=\"MonitoringEnumeration_Values\"><End" +
                " Type=\"Obrotro.Monitor.Repository.MonitoringEnumeration\" Role=\"MonitoringEnumeration\" Mu" +
                "ltiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.MonitoringEnumItem\" Role=\"Values" +
                "\" Multiplicity=\"*\" /></Association><Association Name=\"SessionSummary_DesktopGroup\"><En" +
                "d Type=\"Obrotro.Monitor.Repository.SessionSummary\" Role=\"SessionSummary\" Multiplicity=\"*" +
                "\" /><End Type=\"Obrotro.Monitor.Repository.DesktopGroupDataTransfer\" Role=\"DesktopGroup\" M" +
                "ultiplicity=\"0..1\" /></Association><Association Name=\"LoadIndexTrend_Trend\"><End Type=" +
                "\"Obrotro.Monitor.Repository.TrendItem\" Role=\"Trend\" Multiplicity=\"*\" /><End Type=\"" +
                "Obrotro.Monitor.Repository.LoadIndexTrend\" Role=\"LoadIndexTrend\" Multiplicity=\"*\" /></Associati" +
                "on><Association Name=\"LogOnDurationTrendItem_Breakdown\"><End Type=\"Obrotro.Monitor.Reposi" +
                "tory.LogOnStepItem\" Role=\"Breakdown\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Reposi" +
                "tory.LogOnDurationTrendItem\" Role=\"LogOnDurationTrendItem\" Multiplicity=\"*\" /></Associat" +
                "ion><Association Name=\"GroupedLogOnDurationTrendItem_Breakdown\"><End Type=\"Obrotro.Monito" +
                "r.Repository.LogOnStepItem\" Role=\"Breakdown\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monit" +
                "or.Repository.GroupedLogOnDurationTrendItem\" Role=\"GroupedLogOnDurationTrendItem\" Mult" +
                "iplicity=\"*\" /></Association><Association Name=\"SpecificAppUsageTrendItems_PeakConcurren" +
                "tApplicationInstances\"><End Type=\"Obrotro.Monitor.Repository.TrendItem\" Role=\"PeakConcurr" +
                "entApplicationInstances\" Multiplicity=\"*\" /><End Type=\"Obrotro.Monitor.Repository.Specif" +
                "icAppUsageTrendItems\" Role=\"SpecificAppUsageTrendItems\" Multiplicity=\"*\" /></Associatio" +
                "n><Association Name=\"SpecificAppUsageTrendItems_PeakDistinctUsers\"><End Type=\"Obrotro.Mon" +
                "itor.Repository.TrendItem\" Role=\"PeakDistinctUsers\" Multiplicity=\"*\" /><End Type=\"Obrotro" +
                ".Monitor.Repository.SpecificAppUsageTrendItems\" Role=\"SpecificAppUsageTrendItems\" Multipl" +
                "icity=\"*\" /></Association></Schema><Schema Namespace=\"Obrotro.Monitor.DataService\" xmlns=" +
                "\"http://schemas.microsoft.com/ado/2009/11/edm\"><EntityContainer Name=\"DataTransferEntiti" +
                "es\" m:IsDefaultEntityContainer=\"true\"><EntitySet Name=\"ConnectionFailureTrends\" EntityT" +
                "ype=\"Obrotro.Monitor.Repository.ConnectionFailureTrend\" /><EntitySet Name=\"MachineFailur" +
                "eTrends\" EntityType=\"Obrotro.Monitor.Repository.MachineFailureTrend\" /><EntitySet Name=\"T" +
                "rendItems\" EntityType=\"Obrotro.Monitor.Repository.TrendItem\" /><EntitySet Name=\"DesktopGr" +
                "oupBreakdowns\" EntityType=\"Obrotro.Monitor.Repository.DesktopGroupBreakdown\" /><EntitySet " +
                "Name=\"LogOnBreakdowns\" EntityType=\"Obrotro.Monitor.Repository.LogOnBreakdown\" /><EntitySe" +
                "t Name=\"LogOnStepItems\" EntityType=\"Obrotro.Monitor.Repository.LogOnStepItem\" /><EntitySe" +
                "t Name=\"MonitoringEnums\" EntityType=\"Obrotro.Monitor.Repository.MonitoringEnumeration\" />" +
                "<EntitySet Name=\"MonitoringEnumItems\" EntityType=\"Obrotro.Monitor.Repository.MonitoringEn" +
                "umItem\" /><EntitySet Name=\"DesktopGroups\" EntityType=\"Obrotro.Monitor.Repository.Desktop" +
                "GroupDataTransfer\" /><EntitySet Name=\"SessionSummaries\" EntityType=\"Obrotro.Monitor.Repo" +
                "sitory.SessionSummary\" /><EntitySet Name=\"LoadIndexTrendItems\" EntityType=\"Obrotro.Monit" +
                "or.Repository.LoadIndexTrendItem\" /><EntitySet Name=\"NameValuePairs\" EntityType=\"Obrotro" +
                ".Monitor.Repository.NameValuePair\" /><EntitySet Name=\"LoadIndexTrends\" EntityType=\"" +
                "Obrotro.Monitor.Repository.LoadIndexTrend\" /><EntitySet Name=\"LogOnDurationTrendItems\" Entit" +
                "yType=\"Obrotro.Monitor.Repository.LogOnDurationTrendItem\" /><EntitySet Name=\"GroupedTrendI" +
                "tems\" EntityType=\"Obrotro.Monitor.Repository.GroupedTrendItem\" /><EntitySet Name=\"Group" +
                "edLogOnDurationTrendItems\" EntityType=\"Obrotro.Monitor.Repository.GroupedLogOnDurationTr" +
                "endItem\" /><EntitySet Name=\"ConnectionDetails\" EntityType=\"Obrotro.Monitor.Repository.Con" +
                "nectionDetail\" /><EntitySet Name=\"SpecificAppUsageTrendItems\" EntityType=\"Obrotro.Monitor" +
                ".Repository.SpecificAppUsageTrendItems\" /><EntitySet Name=\"UserApplicationUsages\" E";

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart2 = "ntityType=\"Obrotro.Monitor.Repository.UserApplicationUsage\" /><EntitySet Name=\"ApplicationUsa" +
                "ge\" EntityType=\"Obrotro.Monitor.Repository.ApplicationUsage\" /><FunctionImport Name=\"Get" +
                "ConcurrentSessionsTrendLatest\" ReturnType=\"Collection(Obrotro.Monitor.Repository.Trend" +
                "Item)\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"intervalLength\" Type" +
                "=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"numberOfIntervals\" Type=\"Edm.Int32\" Nu" +
                "llable=\"false\" /></FunctionImport><FunctionImport Name=\"GetConcurrentSessionsTrend\" Return" +
                "Type=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:Http" +
                "Method=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Paramete" +
                "r Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32" +
                "\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetSessionCountTrend\" ReturnT" +
                "ype=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:HttpMeth" +
                "od=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Na" +
                "me=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nul" +
                "lable=\"false\" /><Parameter Name=\"desktopGroupsFilter\" Type=\"Edm.String\" /><Parameter N" +
                "ame=\"sessionSupportFilter\" Type=\"Edm.String\" /><Parameter Name=\"connectionStateFilter" +
                "\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name=\"GetSessionSummary\" ReturnTy" +
                "pe=\"Collection(Obrotro.Monitor.Repository.SessionSummary)\" EntitySet=\"SessionSummaries\" " +
                "m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><P" +
                "arameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"desktopGroupsFilter\" Typ" +
                "e=\"Edm.String\" /><Parameter Name=\"sessionSupportFilter\" Type=\"Edm.String\" /><Parameter " +
                "Name=\"connectionStateFilter\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name=" +
                "\"GetConnectedUsersTrend\" ReturnType=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" En" +
                "titySet=\"TrendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" N" +
                "ullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"interv" +
                "alLength\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"desktopGroupsFilter\" Type" +
                "=\"Edm.String\" /><Parameter Name=\"machineSidFilter\" Type=\"Edm.String\" /><Parameter Name=" +
                "\"sessionSupportFilter\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name=\"GetLo" +
                "gOnDurationTrendLatest\" ReturnType=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" Entit" +
                "ySet=\"TrendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" " +
                "Nullable=\"false\" /><Parameter Name=\"numberOfIntervals\" Type=\"Edm.Int32\" Nullable=\"false" +
                "\" /></FunctionImport><FunctionImport Name=\"GetLogOnDurationTrend\" ReturnType=\"Collection" +
                "(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"><Paramet" +
                "er Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Typ" +
                "e=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"false\" /" +
                "></FunctionImport><FunctionImport Name=\"GetLogOnDurationDetailsTrend\" ReturnType=\"Collectio" +
                "n(Obrotro.Monitor.Repository.LogOnDurationTrendItem)\" EntitySet=\"LogOnDurationTrendItems\"" +
                " m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><" +
                "Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=" +
                "\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"desktopGroupsFilter\" Type=\"Edm.String\" /><" +
                "/FunctionImport><FunctionImport Name=\"GetLogOnCountTrendLatest\" ReturnType=\"Collection(" +
                "Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"><Paramete" +
                "r Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"numberOfI" +
                "ntervals\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetLo" +
                "gOnCountTrend\" ReturnType=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"T" +
                "rendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"f" +
                "alse\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength" +
                "\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetLogOnCoun" +
                "tTrendFiltered\" ReturnType=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"" +
                "TrendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=" +
                "\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength" +
                "\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"desktopGroupsFilter\" Type=\"Edm.Stri" +
                "ng\" /></FunctionImport><FunctionImport Name=\"GetConnectionFailureTrendsByTypeLatest\" Retu" +
                "rnType=\"Collection(Obrotro.Monitor.Repository.ConnectionFailureTrend)\" EntitySet=\"Connec" +
                "tionFailureTrends\" m:HttpMethod=\"GET\"><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" N" +
                "ullable=\"false\" /><Parameter Name=\"numberOfIntervals\" Type=\"Edm.Int32\" Nullable=\"false\" /" +
                "><Parameter Name=\"connectionFailureType\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImp" +
                "ort><FunctionImport Name=\"GetConnectionFailureTrendsByType\" ReturnType=\"Collection(" +
                "Obrotro.Monitor.Repository.ConnectionFailureTrend)\" EntitySet=\"ConnectionFailureTrends\" m:Http" +
                "Method=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter" +
                " Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" " +
                "Nullable=\"false\" /><Parameter Name=\"connectionFailureType\" Type=\"Edm.Int32\" Nullable=\"fa" +
                "lse\" /></FunctionImport><FunctionImport Name=\"GetConnectionFailureTrend\" ReturnType=\"Coll" +
                "ection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"><" +
                "Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate" +
                "\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"false" +
                "\" /><Parameter Name=\"connectionFailureTypeFilter\" Type=\"Edm.String\" /><Parameter Name=\"de" +
                "sktopGroupsFilter\" Type=\"Edm.String\" /><Parameter Name=\"sessionSupportFilter\" Type=\"Edm.S" +
                "tring\" /></FunctionImport><FunctionImport Name=\"GetMachineFailureTrend\" ReturnType=\"Col" +
                "lection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"" +
                "><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDa" +
                "te\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"fal" +
                "se\" /><Parameter Name=\"machineFailureTypeFilter\" Type=\"Edm.String\" /><Parameter Name=\"de" +
                "sktopGroupsFilter\" Type=\"Edm.String\" /><Parameter Name=\"sessionSupportFilter\" Type=\"Edm.S" +
                "tring\" /></FunctionImport><FunctionImport Name=\"GetMachineFailureTrendsByTypeLatest\" Retu" +
                "rnType=\"Collection(Obrotro.Monitor.Repository.MachineFailureTrend)\" EntitySet=\"MachineFai" +
                "lureTrends\" m:HttpMethod=\"GET\"><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullab" +
                "le=\"false\" /><Parameter Name=\"numberOfIntervals\" Type=\"Edm.Int32\" Nullable=\"false\" /><P" +
                "arameter Name=\"machineFailureType\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=" +
                "\"sessionSupport\" Type=\"Edm.Int32\" /></FunctionImport><FunctionImport Name=\"GetMachineFai" +
                "lureTrendsByType\" ReturnType=\"Collection(Obrotro.Monitor.Repository.MachineFailureTrend)" +
                "\" EntitySet=\"MachineFailureTrends\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=" +
                "\"Edm.DateTime\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"interv" +
                "alLength\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"machineFailureType\" Type" +
                "=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"sessionSupport\" Type=\"Edm.Int32\" /></F" +
                "unctionImport><FunctionImport Name=\"GetConnectionFailureCount\" ReturnType=\"Edm.Int32\" m" +
                ":HttpMethod=\"GET\"><P";

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart3 = "arameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDa" +
                "te\" Type=\"Edm.DateTime\" /></FunctionImport><FunctionImport Name=\"GetMachineFailureCount" +
                "\" ReturnType=\"Edm.Int32\" m:HttpMethod=\"GET\"><Parameter Name=\"date\" Type=\"Edm.DateTime\"" +
                " /><Parameter Name=\"sessionSupport\" Type=\"Edm.Int32\" /></FunctionImport><FunctionImport " +
                "Name=\"GetSessionLogOnBreakdown\" ReturnType=\"Collection(Obrotro.Monitor.Repository.LogOnB" +
                "reakdown)\" EntitySet=\"LogOnBreakdowns\" m:HttpMethod=\"GET\"><Parameter Name=\"sessionKey\"" +
                " Type=\"Edm.Guid\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetLastSessio" +
                "nLogOnBreakdown\" ReturnType=\"Collection(Obrotro.Monitor.Repository.LogOnBreakdown)\" Entit" +
                "ySet=\"LogOnBreakdowns\" m:HttpMethod=\"GET\"><Parameter Name=\"userSid\" Type=\"Edm.String" +
                "\" /><Parameter Name=\"desktopGroupUid\" Type=\"Edm.Guid\" Nullable=\"false\" /><Parameter Name" +
                "=\"machineSid\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name=\"GetAverageLogO" +
                "nBreakdown\" ReturnType=\"Collection(Obrotro.Monitor.Repository.LogOnBreakdown)\" EntitySet" +
                "=\"LogOnBreakdowns\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nu" +
                "llable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"userSi" +
                "d\" Type=\"Edm.String\" /><Parameter Name=\"desktopGroupUid\" Type=\"Edm.Guid\" Nullable=\"false" +
                "\" /></FunctionImport><FunctionImport Name=\"GetAverageLogOnDurationLatest\" ReturnType=\"Edm" +
                ".Double\" m:HttpMethod=\"GET\"><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=" +
                "\"false\" /><Parameter Name=\"numberOfIntervals\" Type=\"Edm.Int32\" Nullable=\"false\" /></Fun" +
                "ctionImport><FunctionImport Name=\"GetAverageLogOnDuration\" ReturnType=\"Edm.Double\" m:Htt" +
                "pMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Paramete" +
                "r Name=\"endDate\" Type=\"Edm.DateTime\" /></FunctionImport><FunctionImport Name=\"GetLogOnD" +
                "urationAverageTrend\" ReturnType=\"Collection(Obrotro.Monitor.Repository.GroupedLogOnDurat" +
                "ionTrendItem)\" EntitySet=\"GroupedLogOnDurationTrendItems\" m:HttpMethod=\"GET\"><Parameter Na" +
                "me=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm" +
                ".DateTime\" /><Parameter Name=\"groupByInterval\" Type=\"Edm.Int32\" Nullable=\"false\" /><Para" +
                "meter Name=\"desktopGroupsFilter\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name" +
                "=\"GetLastDesktopGroupConnection\" ReturnType=\"Collection(Obrotro.Monitor.Repository.Conn" +
                "ectionDetail)\" EntitySet=\"ConnectionDetails\" m:HttpMethod=\"GET\"><Parameter Name=\"desktop" +
                "GroupId\" Type=\"Edm.Guid\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetLas" +
                "tMachineConnection\" ReturnType=\"Collection(Obrotro.Monitor.Repository.ConnectionDetail)\"" +
                " EntitySet=\"ConnectionDetails\" m:HttpMethod=\"GET\"><Parameter Name=\"machineSid\" Type=\"Edm" +
                ".String\" /></FunctionImport><FunctionImport Name=\"GetEffectiveLoadIndexTrend\" ReturnType" +
                "=\"Collection(Obrotro.Monitor.Repository.LoadIndexTrendItem)\" EntitySet=\"LoadIndexTrendIt" +
                "ems\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\"" +
                " /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"intervalLength\" Type" +
                "=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"desktopGroupsFilter\" Type=\"Edm.String\" " +
                "/><Parameter Name=\"machineSidFilter\" Type=\"Edm.String\" /></FunctionImport><FunctionImport" +
                " Name=\"GetLoadIndexTrend\" ReturnType=\"Collection(Obrotro.Monitor.Repository.LoadIndexTre" +
                "nd)\" EntitySet=\"LoadIndexTrends\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Ed" +
                "m.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter" +
                " Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"desktopGroups" +
                "Filter\" Type=\"Edm.String\" /><Parameter Name=\"machineSidFilter\" Type=\"Edm.String\" /><Para" +
                "meter Name=\"indexTypeFilter\" Type=\"Edm.String\" /></FunctionImport><FunctionImport Name=\"Ge" +
                "tApplicationUsageCountTrend\" ReturnType=\"Collection(Obrotro.Monitor.Repository.TrendItem" +
                ")\" EntitySet=\"TrendItems\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateT" +
                "ime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=" +
                "\"desktopGroupFilterString\" Type=\"Edm.String\" /><Parameter Name=\"intervalLength\" Type=" +
                "\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><FunctionImport Name=\"GetApplicationUsage" +
                "\" ReturnType=\"Collection(Obrotro.Monitor.Repository.ApplicationUsage)\" EntitySet=\"Appli" +
                "cationUsage\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable" +
                "=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"desktopG" +
                "roupFilterString\" Type=\"Edm.String\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" " +
                "Nullable=\"false\" /><Parameter Name=\"offset\" Type=\"Edm.Int32\" Nullable=\"false\" /><Paramet" +
                "er Name=\"count\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><FunctionImport N" +
                "ame=\"GetApplicationUsageSummary\" ReturnType=\"Obrotro.Monitor.Repository.ApplicationUsag" +
                "eSummary\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=" +
                "\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"desktopGroup" +
                "FilterString\" Type=\"Edm.String\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nul" +
                "lable=\"false\" /></FunctionImport><FunctionImport Name=\"GetUserApplicationUsageTrend\" Ret" +
                "urnType=\"Collection(Obrotro.Monitor.Repository.TrendItem)\" EntitySet=\"TrendItems\" m:Http" +
                "Method=\"GET\"><Parameter Name=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter" +
                " Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter Name=\"desktopGroupFilterString\" Type=" +
                "\"Edm.String\" /><Parameter Name=\"applicationFilterString\" Type=\"Edm.String\" /><Parameter" +
                " Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><FunctionImp" +
                "ort Name=\"GetUserApplicationUsage\" ReturnType=\"Collection(Obrotro.Monitor.Repository.Us" +
                "erApplicationUsage)\" EntitySet=\"UserApplicationUsages\" m:HttpMethod=\"GET\"><Parameter Nam" +
                "e=\"startDate\" Type=\"Edm.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm" +
                ".DateTime\" /><Parameter Name=\"desktopGroupFilterString\" Type=\"Edm.String\" /><Parameter Na" +
                "me=\"applicationFilterString\" Type=\"Edm.String\" /><Parameter Name=\"intervalLength\" Typ" +
                "e=\"Edm.Int32\" Nullable=\"false\" /><Parameter Name=\"offset\" Type=\"Edm.Int32\" Nullable=\"fa" +
                "lse\" /><Parameter Name=\"count\" Type=\"Edm.Int32\" Nullable=\"false\" /></FunctionImport><Fu" +
                "nctionImport Name=\"GetUserApplicationUsageSummary\" ReturnType=\"Obrotro.Monitor.Reposito" +
                "ry.UserApplicationUsageSummary\" m:HttpMethod=\"GET\"><Parameter Name=\"startDate\" Type=\"Ed" +
                "m.DateTime\" Nullable=\"false\" /><Parameter Name=\"endDate\" Type=\"Edm.DateTime\" /><Parameter" +
                " Name=\"desktopGroupFilterString\" Type=\"Edm.String\" /><Parameter Name=\"applicationFilte" +
                "rString\" Type=\"Edm.String\" /><Parameter Name=\"intervalLength\" Type=\"Edm.Int32\" Nullable" +
                "=\"false\" /></FunctionImport><FunctionImport Name=\"GetIsApplicationUsageMonitoringEnabled" +
                "\" ReturnType=\"Edm.Boolean\" m:HttpMethod=\"GET\" /><FunctionImport Name=\"GetMonitoringEnum" +
                "\" ReturnType=\"Collection(Obrotro.Monitor.Repository.MonitoringEnumeration)\" EntitySet=\"M" +
                "onitoringEnums\" m:HttpMethod=\"GET\"><Parameter Name=\"typeName\" Type=\"Edm.String\" /></Func" +
                "tionImport><FunctionImport Name=\"GetAllMonitoringEnums\" ReturnType=\"Collection(Obrotro.Mo" +
                "nitor.Repository.MonitoringEnumeration)\" EntitySet=\"MonitoringEnums\" m:HttpMethod=\"GET\" />" +
                "<AssociationSet Name=\"ConnectionFailureTrend_FailureTrend\" Association=\"Obrotro.Monitor.Re" +
                "pository.ConnectionFailureTrend_FailureTrend\"><End Role=\"ConnectionFailureTrend\" Entity" +
                "Set=\"ConnectionFailureTrends\" /><End Role=\"FailureTrend\" EntitySet=\"TrendItems\" /></Asso" +
                "ciationSet><AssociationSet Name=\"ConnectionFailureTrend_De";

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private const string ModelPart4 = "sktopGroupBreakdown\" Association=\"Obrotro.Monitor.Repository.ConnectionFailureTrend_Desk" +
                "topGroupBreakdown\"><End Role=\"ConnectionFailureTrend\" EntitySet=\"ConnectionFailureTren" +
                "ds\" /><End Role=\"DesktopGroupBreakdown\" EntitySet=\"DesktopGroupBreakdowns\" /></Associatio" +
                "nSet><AssociationSet Name=\"MachineFailureTrend_FailureTrend\" Association=\"Obrotro.Monitor" +
                ".Repository.MachineFailureTrend_FailureTrend\"><End Role=\"MachineFailureTrend\" EntitySet" +
                "=\"MachineFailureTrends\" /><End Role=\"FailureTrend\" EntitySet=\"TrendItems\" /></Associatio" +
                "nSet><AssociationSet Name=\"MachineFailureTrend_DesktopGroupBreakdown\" Association=\"" +
                "Obrotro.Monitor.Repository.MachineFailureTrend_DesktopGroupBreakdown\"><End Role=\"MachineFailur" +
                "eTrend\" EntitySet=\"MachineFailureTrends\" /><End Role=\"DesktopGroupBreakdown\" EntitySet=" +
                "\"DesktopGroupBreakdowns\" /></AssociationSet><AssociationSet Name=\"DesktopGroupBreakdown_D" +
                "esktopGroup\" Association=\"Obrotro.Monitor.Repository.DesktopGroupBreakdown_DesktopGroup\"><" +
                "End Role=\"DesktopGroupBreakdown\" EntitySet=\"DesktopGroupBreakdowns\" /><End Role=\"Desktop" +
                "Group\" EntitySet=\"DesktopGroups\" /></AssociationSet><AssociationSet Name=\"LogOnBreakdown" +
                "_LogOnStepItems\" Association=\"Obrotro.Monitor.Repository.LogOnBreakdown_LogOnStepItems\"" +
                "><End Role=\"LogOnBreakdown\" EntitySet=\"LogOnBreakdowns\" /><End Role=\"LogOnStepItems\" En" +
                "titySet=\"LogOnStepItems\" /></AssociationSet><AssociationSet Name=\"MonitoringEnumeration_Va" +
                "lues\" Association=\"Obrotro.Monitor.Repository.MonitoringEnumeration_Values\"><End Role=" +
                "\"MonitoringEnumeration\" EntitySet=\"MonitoringEnums\" /><End Role=\"Values\" EntitySet=\"Mon" +
                "itoringEnumItems\" /></AssociationSet><AssociationSet Name=\"SessionSummary_DesktopGroup\" " +
                "Association=\"Obrotro.Monitor.Repository.SessionSummary_DesktopGroup\"><End Role=\"SessionSu" +
                "mmary\" EntitySet=\"SessionSummaries\" /><End Role=\"DesktopGroup\" EntitySet=\"DesktopGroups" +
                "\" /></AssociationSet><AssociationSet Name=\"LoadIndexTrend_Trend\" Association=\"Obrotro.Mo" +
                "nitor.Repository.LoadIndexTrend_Trend\"><End Role=\"LoadIndexTrend\" EntitySet=\"LoadIndexTre" +
                "nds\" /><End Role=\"Trend\" EntitySet=\"TrendItems\" /></AssociationSet><AssociationSet Name=" +
                "\"LogOnDurationTrendItem_Breakdown\" Association=\"Obrotro.Monitor.Repository.LogOnDurationT" +
                "rendItem_Breakdown\"><End Role=\"LogOnDurationTrendItem\" EntitySet=\"LogOnDurationTrendItem" +
                "s\" /><End Role=\"Breakdown\" EntitySet=\"LogOnStepItems\" /></AssociationSet><AssociationSet N" +
                "ame=\"GroupedLogOnDurationTrendItem_Breakdown\" Association=\"Obrotro.Monitor.Repository.Gr" +
                "oupedLogOnDurationTrendItem_Breakdown\"><End Role=\"GroupedLogOnDurationTrendItem\" EntitySet" +
                "=\"GroupedLogOnDurationTrendItems\" /><End Role=\"Breakdown\" EntitySet=\"LogOnStepItems\" /></Ass" +
                "ociationSet><AssociationSet Name=\"SpecificAppUsageTrendItems_PeakConcurrentApplicationIns" +
                "tances\" Association=\"Obrotro.Monitor.Repository.SpecificAppUsageTrendItems_PeakConcurren" +
                "tApplicationInstances\"><End Role=\"SpecificAppUsageTrendItems\" EntitySet=\"SpecificAppUsage" +
                "TrendItems\" /><End Role=\"PeakConcurrentApplicationInstances\" EntitySet=\"TrendItems\" /></Ass" +
                "ociationSet><AssociationSet Name=\"SpecificAppUsageTrendItems_PeakDistinctUsers\" Associati" +
                "on=\"Obrotro.Monitor.Repository.SpecificAppUsageTrendItems_PeakDistinctUsers\"><End Role=\"Spe" +
                "cificAppUsageTrendItems\" EntitySet=\"SpecificAppUsageTrendItems\" /><End Role=\"PeakDistinct" +
                "Users\" EntitySet=\"TrendItems\" /></AssociationSet></EntityContainer></Schema></edmx:Data" +
                "Services></edmx:Edmx>";

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static string GetConcatenatedEdmxString()
            {
                return string.Concat(new string[] {
                        ModelPart0,
                        ModelPart1,
                        ModelPart2,
                        ModelPart3,
                        ModelPart4});
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            public static System.Xml.Linq.XDocument GetInstance()
            {
                return ParsedModel;
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static System.Xml.Linq.XDocument LoadModelFromString()
            {
                string edmxToParse = GetConcatenatedEdmxString();
                XmlReader reader = CreateXmlReader(edmxToParse);
                try
                {
                    return System.Xml.Linq.XDocument.Load(reader);
                }
                finally
                {
                    reader.Dispose();
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static XmlReader CreateXmlReader(string edmxToParse)
            {
                return XmlReader.Create(new System.IO.StringReader(edmxToParse));
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Services.Design", "1.0.0")]
            private static System.Xml.Linq.XDocument ParsedModel = LoadModelFromString();
        }
    }
}
