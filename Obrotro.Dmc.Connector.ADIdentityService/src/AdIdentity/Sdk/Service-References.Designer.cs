namespace Obrotro.AdIdentity.Sdk {
    using System.Runtime.Serialization;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObjectType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.AdIdentity.DataModel")]
    public enum ScopedObjectType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityPool = 0,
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.AdIdentity.Sdk.IAdIdentityService")]
    public interface IAdIdentityService {
        
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, ADIdentityState>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, AccountDetails>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(char[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ADIdentityRemoveAccountOption))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Identity[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopedObjectType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdIdentityStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IdentityPool))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountDetails[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(IdentityInPool))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Identity))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountError))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, Identity>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ADIdentityNamingScheme))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(bool[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ADIdentityState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountDetails))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord SetDBConnection(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord TestDBConnection(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceStatus(out Obrotro.AdIdentity.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ResetServiceGroupMembership(Obrotro.AdIdentity.Sdk.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetServiceInstances(out Obrotro.AdIdentity.Sdk.ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/NewIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/NewIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord NewIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, string namingScheme, Obrotro.AdIdentity.Sdk.ADIdentityNamingScheme namingSchemeType, string domain, string ou, bool allowUnicode, int startCount, string[] scope, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/SetIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/SetIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord SetIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, System.Guid identityPoolUid, string namingScheme, bool setNamingScheme, Obrotro.AdIdentity.Sdk.ADIdentityNamingScheme namingSchemeType, bool setNamingSchemeType, int startCount, bool setStartCount, string domain, bool setDomain, string ou, bool setOU, bool allowUnicode, bool passThru, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RemoveIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/RemoveIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentityPool(string identityPoolName, System.Guid identityPoolUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RenameIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/RenameIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RenameIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPool, string identityPoolName, System.Guid identityPoolUid, string newIdentityPoolName, bool passThru, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/LockIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/LockIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord LockIdentityPool(string identityPoolName, System.Guid identityPoolUid, string cmdlet, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/UnlockIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/UnlockIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord UnlockIdentityPool(string identityPoolName, System.Guid identityPoolUid, string cmdlet, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/GetIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/GetIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord GetIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPool, string identityPoolName, System.Guid identityPoolUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/SetStartCount", ReplyAction="http://tempuri.org/IAdIdentityService/SetStartCountResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord SetStartCount(string identityPoolName, System.Guid identityPoolUid, int newStartCount, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/TestIdentityPoolNameAvailable", ReplyAction="http://tempuri.org/IAdIdentityService/TestIdentityPoolNameAvailableResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord TestIdentityPoolNameAvailable(out bool[] availability, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/CopyIdentityPool", ReplyAction="http://tempuri.org/IAdIdentityService/CopyIdentityPoolResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord CopyIdentityPool(out Obrotro.AdIdentity.Sdk.IdentityPool identityPoolObject, string identityPoolName, System.Guid identityPoolUid, string newIdentityPoolName, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForAdd", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForAddResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForAdd(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, string identityPoolName, System.Guid identityPoolUid, string[] accounts, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForAddList", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForAddListResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForAddList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccounts, string identityPoolName, System.Guid identityPoolUid, string[] accounts, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/AddIdentities", ReplyAction="http://tempuri.org/IAdIdentityService/AddIdentitiesResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentities(out Obrotro.AdIdentity.Sdk.Identity[] identities, System.Guid identityPoolUid, string identityPoolName, char[] password, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/AddIdentity", ReplyAction="http://tempuri.org/IAdIdentityService/AddIdentityResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentity(out Obrotro.AdIdentity.Sdk.Identity singleIdentityObject, System.Guid identityPoolUid, string identityPoolName, char[] password, Obrotro.AdIdentity.Sdk.Identity identity, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForRemoval", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForRemovalResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRemoval(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, bool removalBySid, string identityPoolName, System.Guid identityPoolUid, string[] accounts, bool force, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForRemovalList", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForRemovalListResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRemovalList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccountsList, bool removalBySid, string identityPoolName, System.Guid identityPoolUid, string[] accounts, bool force, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RemoveIdentities", ReplyAction="http://tempuri.org/IAdIdentityService/RemoveIdentitiesResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentities(string identityPoolName, System.Guid identityPoolUid, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, Obrotro.AdIdentity.Sdk.ADIdentityRemoveAccountOption removalOption, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RepairIdentities", ReplyAction="http://tempuri.org/IAdIdentityService/RepairIdentitiesResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RepairIdentities(System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.Identity> sidToIdentityMap, System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.ADIdentityState> sidToSidStateList, char[] password, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForRepair", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForRepairResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRepair(out System.Collections.Generic.Dictionary<string, Obrotro.AdIdentity.Sdk.AccountDetails> validatedAccountsList, bool repairBySid, string[] accounts, bool forceRepair, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/ValidateAccountsForRepairList", ReplyAction="http://tempuri.org/IAdIdentityService/ValidateAccountsForRepairListResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord ValidateAccountsForRepairList(out Obrotro.AdIdentity.Sdk.AccountDetails[] validatedAccountsList, bool repairBySid, string[] accounts, bool forceRepair, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/UpdateADAccount", ReplyAction="http://tempuri.org/IAdIdentityService/UpdateADAccountResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord UpdateADAccount(string identityPoolName, System.Guid identityPoolUid, bool allAccounts, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/UnlockADAccount", ReplyAction="http://tempuri.org/IAdIdentityService/UnlockADAccountResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord UnlockADAccount(string accountName, string accountSid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/CreateIdentity", ReplyAction="http://tempuri.org/IAdIdentityService/CreateIdentityResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord CreateIdentity(out Obrotro.AdIdentity.Sdk.Identity singleIdentityObject, Obrotro.AdIdentity.Sdk.IdentityPool identityPool, char[] password, string objectSid, System.Guid objectId, string accountName, string domainName, string domainControllerName, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/AddIdentityPoolScope", ReplyAction="http://tempuri.org/IAdIdentityService/AddIdentityPoolScopeResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord AddIdentityPoolScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RemoveIdentityPoolScope", ReplyAction="http://tempuri.org/IAdIdentityService/RemoveIdentityPoolScopeResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RemoveIdentityPoolScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/SetAcctIdentityPoolMetadata", ReplyAction="http://tempuri.org/IAdIdentityService/SetAcctIdentityPoolMetadataResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord SetAcctIdentityPoolMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAdIdentityService/RemoveAcctIdentityPoolMetadata", ReplyAction="http://tempuri.org/IAdIdentityService/RemoveAcctIdentityPoolMetadataResponse")]
        Obrotro.AdIdentity.Sdk.ReturnRecord RemoveAcctIdentityPoolMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
    }
}
