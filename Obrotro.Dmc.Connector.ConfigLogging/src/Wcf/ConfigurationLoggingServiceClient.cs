namespace Obrotro.Dmc.Connector.ConfigLogging.Wcf
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationLoggingServiceClient : System.ServiceModel.ClientBase<Obrotro.Dmc.Connector.ConfigLogging.Wcf.IConfigurationLoggingService>, IConfigLoggingContractMockable, Obrotro.Dmc.Common.ICustomBindingWcfClient, Obrotro.Dmc.Common.IWcfClient, System.IDisposable, Obrotro.Dmc.Connector.ConfigLogging.Wcf.IConfigurationLoggingService
    {
        
        public string Address
        {
            get { return Endpoint.Address.ToString(); }
            set { Endpoint.Address = new System.ServiceModel.EndpointAddress(value); }
        }

        public System.ServiceModel.Channels.Binding Binding
        {
            get{ return Endpoint.Binding; }
            set{ Endpoint.Binding = value; }
        }

        public System.Security.Principal.TokenImpersonationLevel AllowedImpersonationLevel
        {
            get{ return ClientCredentials.Windows.AllowedImpersonationLevel;}
            set{ ClientCredentials.Windows.AllowedImpersonationLevel = value;}
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ((System.ServiceModel.ICommunicationObject)this).Close();
                }
                catch
                {
                    ((System.ServiceModel.ICommunicationObject)this).Abort();
                }
            }
        }
        public ConfigurationLoggingServiceClient()
        {
        }
        
        public ConfigurationLoggingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ConfigurationLoggingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ConfigurationLoggingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ConfigurationLoggingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore)
        {
            return base.Channel.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, databaseName, targetVersion, dataStore);
        }
        
        public ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore)
        {
            return base.Channel.GetPossibleDBVersions(out versions, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
        }
        
        public ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore)
        {
            return base.Channel.GetSchemas(out schema, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
        }
        
        public ReturnRecord GetDBConnection(out string connectionString, string dataStore)
        {
            return base.Channel.GetDBConnection(out connectionString, dataStore);
        }
        
        public ReturnRecord SetDBConnection(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetDBConnection(out status, out errorData, connectionString, dataStore, force, loggingId);
        }
        
        public ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore)
        {
            return base.Channel.TestDBConnection(out status, out errorData, connectionString, dataStore);
        }
        
        public ReturnRecord GetServiceAddedCapability(out string[] capabilities)
        {
            return base.Channel.GetServiceAddedCapability(out capabilities);
        }
        
        public ReturnRecord GetDataStore(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.DataStoreConfiguration[] dataStores)
        {
            return base.Channel.GetDataStore(out dataStores);
        }
        
        public ReturnRecord ResetDataStore(out ServiceStatus status, string dataStore, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.ResetDataStore(out status, dataStore, loggingId);
        }
        
        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            return base.Channel.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData)
        {
            return base.Channel.GetServiceStatus(out status, out errorData);
        }
        
        public ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetServiceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
        }
        
        public ReturnRecord ResetServiceGroupMembership(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }
        
        public ReturnRecord GetServiceInstances(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceInstance[] serviceInstances)
        {
            return base.Channel.GetServiceInstances(out serviceInstances);
        }
        
        public ReturnRecord GetReportData(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation[] operations, out int batchEndId, System.DateTime startDateRange, System.DateTime endDateRange, int batchSize, int batchStartId)
        {
            return base.Channel.GetReportData(out operations, out batchEndId, startDateRange, endDateRange, batchSize, batchStartId);
        }
        
        public ReturnRecord GetLogSummary(out System.Collections.Generic.Dictionary<System.DateTime, int> logSummary, System.DateTime startDateRange, System.DateTime endDateRange, long intervalSeconds, Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationType? operationType, bool getLowLevelOperations, bool includeIncomplete)
        {
            return base.Channel.GetLogSummary(out logSummary, startDateRange, endDateRange, intervalSeconds, operationType, getLowLevelOperations, includeIncomplete);
        }
        
        public ReturnRecord GetSite(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.Site site)
        {
            return base.Channel.GetSite(out site);
        }
        
        public ReturnRecord SetSite(string locale, string state, System.Nullable<System.Guid> highLevelOperationUid)
        {
            return base.Channel.SetSite(locale, state, highLevelOperationUid);
        }
        
        public ReturnRecord StartLoggingAndAuthorizeLogDeletion(out string connectionString, out Obrotro.Dmc.Connector.ConfigLogging.Wcf.LowLevelOperation lowLevelOperation, System.Collections.Generic.Dictionary<string, string> parameters, string loggingId)
        {
            return base.Channel.StartLoggingAndAuthorizeLogDeletion(out connectionString, out lowLevelOperation, parameters, loggingId);
        }
        
        public ReturnRecord StopLoggingLogDeletion(string lowLevelOperationId, bool succeeded)
        {
            return base.Channel.StopLoggingLogDeletion(lowLevelOperationId, succeeded);
        }
        
        public ReturnRecord StartHighLevelOperation(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation highLevelOperation, string text, string source, System.Nullable<System.DateTime> startTime, System.Collections.Generic.Dictionary<string, string> parameters, Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationType? operationType, string[] targetTypes)
        {
            return base.Channel.StartHighLevelOperation(out highLevelOperation, text, source, startTime, parameters, operationType, targetTypes);
        }
        
        public ReturnRecord StopHighLevelOperation(string highLevelOperationUid, System.DateTime stopTime, bool isSuccessful)
        {
            return base.Channel.StopHighLevelOperation(highLevelOperationUid, stopTime, isSuccessful);
        }
        
        public ReturnRecord GetOperationDetails(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationDetail[] operationDetails, string lowLevelOperationUid)
        {
            return base.Channel.GetOperationDetails(out operationDetails, lowLevelOperationUid);
        }
        
        public ReturnRecord SetLogSiteMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetLogSiteMetadata(out results, properties, allowUpdate, loggingId);
        }
        
        public ReturnRecord RemoveLogSiteMetadata(System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveLogSiteMetadata(properties, loggingId);
        }
    }
}
