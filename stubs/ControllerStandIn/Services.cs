// Stands in for the delivery controller's other services, each on its connector's own contract:
// the configuration service (004: registered service instances, site, enabled features), delegated
// administration (administrators' rights), configuration logging, hosting unit,
// machine creation, identity and the monitoring SDK, and for the licence server
// (SOAP: it reports its information and refuses every alert request), all answered from the
// site model.
namespace ControllerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.ServiceModel;
    using Config = Obrotro.Dmc.Connector.CentralConfiguration.Wcf;
    using Da = Obrotro.Dmc.Connector.DA.Wcf;
    using Hyp = Obrotro.Dmc.Connector.HostingUnitService.Wcf;
    using Identity = Obrotro.AdIdentity.Sdk;
    using Lic = Obrotro.Dmc.Connector.Licensing.Wcf;
    using Log = Obrotro.Dmc.Connector.ConfigLogging.Wcf;
    using Mcs = Obrotro.MachineCreation.Sdk;
    using Monitor = Obrotro.Dmc.Connector.MonitoringService.Wcf;

    /// <summary>
    /// One interface of a service of this controller, as registered with the configuration service.
    /// </summary>
    internal sealed class Registration
    {
        /// <summary>Config, Broker, Admin, Log, Hyp, Prov, Acct or Monitor.</summary>
        public string ServiceType { get; set; }

        /// <summary>SDK or OData.</summary>
        public string InterfaceType { get; set; }

        public Uri Address { get; set; }
    }

    /// <summary>
    /// Helpers shared by the SDK services.
    /// </summary>
    internal static class Sdk
    {
        /// <summary>The status a service of the model reports, as the contract's ServiceStatus enum.</summary>
        public static T Status<T>(SiteModel model, string serviceType) where T : struct
        {
            var service = model.Services.FirstOrDefault(s => s.Type == serviceType);
            return (T)Enum.Parse(typeof(T), service == null ? "Stopped" : service.Status, true);
        }

        public static Dictionary<string, string> NoData()
        {
            return new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// The configuration service: the site, its features and the registered service instances.
    /// </summary>
    internal sealed class ConfigurationService
    {
        /// <summary>The binding name every instance is registered with.</summary>
        private const string Binding = "WCF_HTTP_KERB";

        private readonly SiteModel model;
        private readonly IList<Registration> registrations;
        private readonly Uri licenceServer;

        public ConfigurationService(SiteModel model, IList<Registration> registrations, Uri licenceServer)
        {
            this.model = model;
            this.registrations = registrations;
            this.licenceServer = licenceServer;
        }

        private static Config.ReturnRecord Result(string value, string error = null)
        {
            var data = Sdk.NoData();
            if (error != null)
            {
                data.Add("Exception", error);
            }

            return new Config.ReturnRecord { ReturnValue = value, OtherData = data };
        }

        /// <summary>
        /// A service group per service type: the site's for Config, the broker's for Broker.
        /// </summary>
        private Guid ServiceGroup(string serviceType)
        {
            if (serviceType == "Config")
            {
                return this.model.SiteGuid;
            }

            if (serviceType == "Broker")
            {
                return this.model.BrokerServiceGroupGuid;
            }

            // Service types other than Config and Broker get a group id made from the site id and
            // the type name, so it is the same on every run. The controller itself keeps the id
            // each service group was given.
            var bytes = this.model.SiteGuid.ToByteArray();
            var name = System.Text.Encoding.UTF8.GetBytes(serviceType);
            for (int i = 0; i < name.Length; i++)
            {
                bytes[i % bytes.Length] ^= name[i];
            }

            return new Guid(bytes);
        }

        private IEnumerable<Config.ServiceInstance> Instances()
        {
            return this.registrations.Select(r => new Config.ServiceInstance
            {
                ServiceType = r.ServiceType,
                InterfaceType = r.InterfaceType,
                Address = r.Address.ToString(),
                Binding = Binding,
                ServiceGroupUid = this.ServiceGroup(r.ServiceType),
                Version = this.model.Services.Where(s => s.Type == r.ServiceType).Select(s => s.Version).FirstOrDefault(),
            });
        }

        public Config.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            totalAvailableResultCount = 0;
            records = new object[0];
            if (operationName != "GetRegisteredServiceInstance")
            {
                return Result("UnknownObject", "No records named " + operationName);
            }

            try
            {
                int total;
                records = RecordQuery.Page(RecordQuery.Select(this.Instances(), arguments, variables), skip, maximumResultCount, out total);
                totalAvailableResultCount = returnTotalAvailableResultCount ? total : 0;
                return Result("Success");
            }
            catch (QueryException e)
            {
                return Result(e.ReturnCode, e.Message);
            }
        }

        public Config.ReturnRecord GetServiceInstances(out Config.ServiceInstance[] serviceInstances)
        {
            serviceInstances = this.Instances().Where(i => i.ServiceType == "Config").ToArray();
            return Result("Success");
        }

        public Config.ReturnRecord GetServiceStatus(out Config.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Config.ServiceStatus>(this.model, "Config");
            errorData = Sdk.NoData();
            return Result("Success");
        }

        /// <summary>
        /// The site as an unlicensed site: no licensed edition (the licence server refuses every
        /// request), whatever the data file says.
        /// </summary>
        public Config.ReturnRecord GetSite(out Config.Site site)
        {
            site = new Config.Site
            {
                SiteGuid = this.model.SiteGuid,
                ProductCode = this.model.ProductCode,
                ProductEdition = string.Empty,
                LicensingModel = this.model.LicensingModel,
                LicensingBurnIn = this.model.LicensingBurnIn,
                LicenseServerUri = this.licenceServer,
                MetadataMap = new Dictionary<string, string>
                {
                    { "LicensingAlertThreshold", this.model.LicensingAlertThreshold.ToString(CultureInfo.InvariantCulture) },
                },
            };
            return Result("Success");
        }

        /// <summary>An unlicensed site has no licensed feature enabled.</summary>
        public Config.ReturnRecord GetEnabledFeature(out string[] enabledFeatures)
        {
            enabledFeatures = new string[0];
            return Result("Success");
        }

        public Config.ReturnRecord GetServiceAddedCapability(out string[] capabilities)
        {
            capabilities = this.licenceServer == null ? new string[0] : new[] { "LicenseServerUri" };
            return Result("Success");
        }
    }

    /// <summary>
    /// Delegated administration: which scopes the calling administrator may perform an operation on.
    /// The caller is named by the address the call came to (.../as/&lt;account&gt;), else the
    /// configured default administrator (no Windows identity travels with these calls).
    /// </summary>
    internal sealed class DelegatedAdminService
    {
        private readonly SiteModel model;
        private readonly Func<Administrator> defaultCaller;

        public DelegatedAdminService(SiteModel model, Func<Administrator> defaultCaller)
        {
            this.model = model;
            this.defaultCaller = defaultCaller;
        }

        private static Da.ReturnRecord Result(string value)
        {
            return new Da.ReturnRecord { ReturnValue = value, OtherData = Sdk.NoData() };
        }

        private Administrator Caller()
        {
            var context = OperationContext.Current;
            Uri to = context == null ? null : context.IncomingMessageHeaders.To ?? context.EndpointDispatcher.EndpointAddress.Uri;
            string path = to == null ? string.Empty : to.AbsolutePath;
            int marker = path.IndexOf("/as/", StringComparison.OrdinalIgnoreCase);
            return marker < 0 ? this.defaultCaller() : this.model.FindAdministrator(Uri.UnescapeDataString(path.Substring(marker + 4)));
        }

        private Da.ScopeReference[] Scopes(Administrator caller, string operation)
        {
            return this.model.ScopesAdmitting(caller, operation).Select(s => new Da.ScopeReference { ScopeId = s.Id, ScopeName = s.Name }).ToArray();
        }

        public Da.ReturnRecord GetServiceStatus(out Da.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Da.ServiceStatus>(this.model, "Admin");
            errorData = Sdk.NoData();
            return Result("Success");
        }

        public Da.ReturnRecord TestAdminAccess(out Da.ScopeReference[] scopes, string operation)
        {
            scopes = this.Scopes(this.Caller(), operation);
            return Result("Success");
        }

        public Da.ReturnRecord TestAdminAccessMultiple(out Da.ScopeReference[][] scopes, string[] operations)
        {
            var caller = this.Caller();
            scopes = (operations ?? new string[0]).Select(o => this.Scopes(caller, o)).ToArray();
            return Result("Success");
        }
    }

    /// <summary>
    /// Configuration logging: the site's logging state and the log of high-level operations.
    /// </summary>
    internal sealed class ConfigurationLoggingService
    {
        private readonly SiteModel model;
        private readonly Func<Administrator> caller;

        public ConfigurationLoggingService(SiteModel model, Func<Administrator> caller)
        {
            this.model = model;
            this.caller = caller;
        }

        private static Log.ReturnRecord Result(string value, string error = null)
        {
            var data = Sdk.NoData();
            if (error != null)
            {
                data.Add("Exception", error);
            }

            return new Log.ReturnRecord { ReturnValue = value, OtherData = data };
        }

        private static Log.HighLevelOperation Record(LoggedOperation operation)
        {
            return new Log.HighLevelOperation { Id = operation.Id, StartTime = operation.StartTime, Text = operation.Text, User = operation.User };
        }

        public Log.ReturnRecord GetSite(out Log.Site site)
        {
            site = new Log.Site { LoggingState = this.model.LoggingState, LoggingLocale = this.model.LoggingLocale };
            return Result("Success");
        }

        public Log.ReturnRecord GetServiceStatus(out Log.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Log.ServiceStatus>(this.model, "Log");
            errorData = Sdk.NoData();
            return Result("Success");
        }

        public Log.ReturnRecord GetServiceInstances(out Log.ServiceInstance[] serviceInstances)
        {
            // This returns one instance with no field set, and GetDataStore returns one store with
            // no field set. The controller itself describes the service's actual instance and
            // database.
            serviceInstances = new[] { new Log.ServiceInstance() };
            return Result("Success");
        }

        public Log.ReturnRecord GetDataStore(out Log.DataStoreConfiguration[] dataStores)
        {
            dataStores = new[] { new Log.DataStoreConfiguration() };
            return Result("Success");
        }

        public Log.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            totalAvailableResultCount = 0;
            records = new object[0];
            if (operationName != "GetHighLevelOperation")
            {
                return Result("UnknownObject", "No records named " + operationName);
            }

            try
            {
                int total;
                records = RecordQuery.Page(RecordQuery.Select(this.model.ConfigurationLog, arguments, variables), skip, maximumResultCount, out total)
                    .Cast<LoggedOperation>().Select(o => (object)Record(o)).ToArray();
                totalAvailableResultCount = returnTotalAvailableResultCount ? total : 0;
                return Result("Success");
            }
            catch (QueryException e)
            {
                return Result(e.ReturnCode, e.Message);
            }
        }

        /// <summary>
        /// The number of operations started in each interval of the range, keyed by the interval's start.
        /// </summary>
        public Log.ReturnRecord GetLogSummary(out Dictionary<DateTime, int> logSummary, DateTime startDateRange, DateTime endDateRange, long intervalSeconds, Log.OperationType? operationType, bool getLowLevelOperations, bool includeIncomplete)
        {
            logSummary = new Dictionary<DateTime, int>();
            if (intervalSeconds <= 0 || endDateRange < startDateRange)
            {
                return Result("InvalidParameterCombination", "The interval must be positive and the range ordered");
            }

            var start = startDateRange.ToUniversalTime();
            var end = endDateRange.ToUniversalTime();
            for (var bucket = start; bucket < end; bucket = bucket.AddSeconds(intervalSeconds))
            {
                var next = bucket.AddSeconds(intervalSeconds);
                logSummary[bucket] = this.model.ConfigurationLog.Count(o =>
                    o.StartTime >= bucket && o.StartTime < next &&
                    (operationType == null || o.OperationType == operationType.ToString()) &&
                    (includeIncomplete || o.EndTime != null));
            }

            return Result("Success");
        }

        public Log.ReturnRecord StartHighLevelOperation(out Log.HighLevelOperation highLevelOperation, string text, string source, DateTime? startTime, Dictionary<string, string> parameters, Log.OperationType? operationType, string[] targetTypes)
        {
            var caller = this.caller();
            var operation = new LoggedOperation
            {
                Id = Guid.NewGuid(),
                Text = text,
                Source = source,
                User = caller == null ? null : caller.Name,
                OperationType = (operationType ?? Log.OperationType.AdminActivity).ToString(),
                StartTime = (startTime ?? DateTime.UtcNow).ToUniversalTime(),
            };
            this.model.ConfigurationLog.Add(operation);
            highLevelOperation = Record(operation);
            return Result("Success");
        }

        public Log.ReturnRecord StopHighLevelOperation(string highLevelOperationUid, DateTime stopTime, bool isSuccessful)
        {
            Guid id;
            var operation = Guid.TryParse(highLevelOperationUid, out id) ? this.model.ConfigurationLog.FirstOrDefault(o => o.Id == id) : null;
            if (operation == null)
            {
                return Result("UnknownObject", "No operation " + highLevelOperationUid);
            }

            if (operation.EndTime != null)
            {
                return Result("InvalidParameterCombination", "Operation " + highLevelOperationUid + " has already stopped");
            }

            operation.EndTime = stopTime.ToUniversalTime();
            operation.IsSuccessful = isSuccessful;
            return Result("Success");
        }
    }

    /// <summary>The hosting unit service: its status.</summary>
    internal sealed class HostingUnitService
    {
        private readonly SiteModel model;

        public HostingUnitService(SiteModel model)
        {
            this.model = model;
        }

        public Hyp.ReturnRecord GetServiceStatus(out Hyp.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Hyp.ServiceStatus>(this.model, "Hyp");
            errorData = Sdk.NoData();
            return new Hyp.ReturnRecord { ReturnValue = "Success", OtherData = Sdk.NoData() };
        }
    }

    /// <summary>The machine creation service: its status.</summary>
    internal sealed class MachineCreationService
    {
        private readonly SiteModel model;

        public MachineCreationService(SiteModel model)
        {
            this.model = model;
        }

        public Mcs.ReturnRecord GetServiceStatus(out Mcs.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Mcs.ServiceStatus>(this.model, "Prov");
            errorData = Sdk.NoData();
            return new Mcs.ReturnRecord { ReturnValue = "Success", OtherData = Sdk.NoData() };
        }
    }

    /// <summary>The identity (AD account) service: its status.</summary>
    internal sealed class IdentityService
    {
        private readonly SiteModel model;

        public IdentityService(SiteModel model)
        {
            this.model = model;
        }

        public Identity.ReturnRecord GetServiceStatus(out Identity.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Identity.ServiceStatus>(this.model, "Acct");
            errorData = Sdk.NoData();
            return new Identity.ReturnRecord { ReturnValue = "Success", OtherData = Sdk.NoData() };
        }
    }

    /// <summary>The monitoring service's SDK interface: its status and data stores.</summary>
    internal sealed class MonitoringSdkService
    {
        private readonly SiteModel model;

        public MonitoringSdkService(SiteModel model)
        {
            this.model = model;
        }

        public Monitor.ReturnRecord GetServiceStatus(out Monitor.ServiceStatus status, out Dictionary<string, string> errorData)
        {
            status = Sdk.Status<Monitor.ServiceStatus>(this.model, "Monitor");
            errorData = Sdk.NoData();
            return new Monitor.ReturnRecord { ReturnValue = "Success", OtherData = Sdk.NoData() };
        }

        public Monitor.ReturnRecord GetDataStore(out Monitor.DataStoreConfiguration[] dataStores)
        {
            // Two data stores with no field set, in place of the monitoring service's actual store
            // configuration.
            dataStores = new[] { new Monitor.DataStoreConfiguration(), new Monitor.DataStoreConfiguration() };
            return new Monitor.ReturnRecord { ReturnValue = "Success", OtherData = Sdk.NoData() };
        }
    }

    /// <summary>
    /// The licence server's unauthenticated information service (SLS): its version and the
    /// capability of the alerts service.
    /// </summary>
    internal sealed class LicenceServerInfoService
    {
        public const string AlertsPath = "wsl/alerts";

        private readonly Uri address;

        public LicenceServerInfoService(Uri address)
        {
            this.address = address;
        }

        public Lic.ServerInfo GetLSInfo(Lic.ListServerInfo request)
        {
            // The version strings are fixed, and host_name and host_ip both take the host of the
            // configured address. The ethernet and user fields are always empty, where a licence
            // server reports these for the machine and account it runs under.
            return new Lic.ServerInfo
            {
                version_sls = "11.17.2.0",
                version_flexera = "11.17.2.0",
                locale = "en",
                host_name = this.address.Host,
                host_ip = this.address.Host,
                host_ethernet = string.Empty,
                user_name = string.Empty,
                user_domain = string.Empty,
                user_privileges = string.Empty,
                capabilities = new[] { new Lic.TypeCapability { name = "WSLGetAlertsRequest", uri = AlertsPath } },
            };
        }
    }

    /// <summary>
    /// The licence server's alerts service (WSL): it holds no licence for any product, edition or
    /// model, so it refuses every request with an error return code.
    /// </summary>
    internal sealed class LicenceAlertsService
    {
        public Lic.WSLGetAlertsResult GetAlerts(Lic.WSLGetAlertsRequest request)
        {
            return new Lic.WSLGetAlertsResult
            {
                loc = request.loc,
                PEM = request.PEM,
                SADate = request.SADate,
                annoyanceRequester = request.annoyanceRequester,
                metadata = request.metadata,
                messages = new Lic.TypeMessage[0],
                retCode = "WSL_ERR_NO_LICENSE",
            };
        }
    }
}
