namespace Obrotro.Dmc.Connector.ConfigLogging.Wcf {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnCode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ReturnCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoOp = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExceptionThrown = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPortNumber = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidAdminServer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDBConnections = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDatabaseUpgradeAvailable = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseError = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataStoreException = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseNotConfigured = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetSchemasFailed = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseConnectionDetailsAlreadyConfigured = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflow = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowState = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoSuitableServiceInstance = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncompatibleServiceGroupUid = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidPurgeAndAsynchronous = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobPurgeFailed = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidWorkflowHost = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OperationCanceled = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownObject = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialData = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveDirectoryAccountResolutionFailed = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CouldNotQueryDatabase = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CommunicationError = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidParameterCombination = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidFilter = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PermissionDenied = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthorizationError = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScopeNotFound = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigurationLoggingError = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateObject = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownDataStore = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectNotFound = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ControllerNameLookupFailed = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataDetail = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartialDataReturned = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LargestReturnCode = 38,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScriptTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ScriptTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Database = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullDatabase = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Instance = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Login = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Evict = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ServiceState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.DataModel")]
    public enum OperationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigurationChange = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AdminActivity = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResolvableType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.Definitions")]
    public enum ResolvableType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserSid = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MachineSid = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationDetailType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.ConfigurationLogging.Definitions")]
    public enum OperationDetailType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Action = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PropertyChange = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddRemove = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    public enum ServiceStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stopped = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBUnconfigured = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBRejectedConnection = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConfigured = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNotFound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingOptionalFeature = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBMissingMandatoryFeature = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBNewerVersionThanService = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBOlderVersionThanService = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBVersionChangeInProgress = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OK = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingFailure = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceNotInSiteDB = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDBConnectionString = 15,
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.ConfigLogging.Wcf.IConfigurationLoggingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IConfigurationLoggingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord SetDBConnection(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord TestDBConnection(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecondaryDataStoreSdk/GetDataStore", ReplyAction="http://tempuri.org/ISecondaryDataStoreSdk/GetDataStoreResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetDataStore(out DataStoreConfiguration[] dataStores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecondaryDataStoreSdk/ResetDataStore", ReplyAction="http://tempuri.org/ISecondaryDataStoreSdk/ResetDataStoreResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord ResetDataStore(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceStatus status, string dataStore, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<System.DateTime, int>))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ConfigurationLoggingStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.LowLevelOperation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.Resolvable))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ResolvableType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.LowLevelOperation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.Site))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.DatabaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.DataStoreConfiguration[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.DataStoreConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnCode))]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetServiceStatus(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord ResetServiceGroupMembership(Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetServiceInstances(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetReportData", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetReportDataResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetReportData(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation[] operations, out int batchEndId, System.DateTime startDateRange, System.DateTime endDateRange, int batchSize, int batchStartId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetLogSummary", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetLogSummaryResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetLogSummary(out System.Collections.Generic.Dictionary<System.DateTime, int> logSummary, System.DateTime startDateRange, System.DateTime endDateRange, long intervalSeconds, System.Nullable<Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationType> operationType, bool getLowLevelOperations, bool includeIncomplete);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetSite", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetSiteResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetSite(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.Site site);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/SetSite", ReplyAction="http://tempuri.org/IConfigurationLoggingService/SetSiteResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord SetSite(string locale, string state, System.Nullable<System.Guid> highLevelOperationUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StartLoggingAndAuthorizeLogDeletion", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StartLoggingAndAuthorizeLogDeletionResponse" +
            "")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord StartLoggingAndAuthorizeLogDeletion(out string connectionString, out Obrotro.Dmc.Connector.ConfigLogging.Wcf.LowLevelOperation lowLevelOperation, System.Collections.Generic.Dictionary<string, string> parameters, string loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StopLoggingLogDeletion", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StopLoggingLogDeletionResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord StopLoggingLogDeletion(string lowLevelOperationId, bool succeeded);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StartHighLevelOperation", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StartHighLevelOperationResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord StartHighLevelOperation(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.HighLevelOperation highLevelOperation, string text, string source, System.Nullable<System.DateTime> startTime, System.Collections.Generic.Dictionary<string, string> parameters, System.Nullable<Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationType> operationType, string[] targetTypes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/StopHighLevelOperation", ReplyAction="http://tempuri.org/IConfigurationLoggingService/StopHighLevelOperationResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord StopHighLevelOperation(string highLevelOperationUid, System.DateTime stopTime, bool isSuccessful);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/GetOperationDetails", ReplyAction="http://tempuri.org/IConfigurationLoggingService/GetOperationDetailsResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord GetOperationDetails(out Obrotro.Dmc.Connector.ConfigLogging.Wcf.OperationDetail[] operationDetails, string lowLevelOperationUid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/SetLogSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationLoggingService/SetLogSiteMetadataResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord SetLogSiteMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationLoggingService/RemoveLogSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationLoggingService/RemoveLogSiteMetadataResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnRecord RemoveLogSiteMetadata(System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
    }
}
