#pragma warning disable 1591

namespace Obrotro.Dmc.Connector.DA.Wcf {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.DA.Wcf.IDelegatedAdminContract")]
    public interface IDelegatedAdminContract {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/GetAdminRevision", ReplyAction="http://tempuri.org/IDelegatedAdminContract/GetAdminRevisionResponse")]
        ReturnRecord GetAdminRevision(out int revision);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/AddRight", ReplyAction="http://tempuri.org/IDelegatedAdminContract/AddRightResponse")]
        ReturnRecord AddRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveRight", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveRightResponse")]
        ReturnRecord RemoveRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/GetAdminEffectiveRight", ReplyAction="http://tempuri.org/IDelegatedAdminContract/GetAdminEffectiveRightResponse")]
        ReturnRecord GetAdminEffectiveRight(out Right[] rights);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/TestAdminAccess", ReplyAction="http://tempuri.org/IDelegatedAdminContract/TestAdminAccessResponse")]
        ReturnRecord TestAdminAccess(out ScopeReference[] scopes, string operation);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/TestAdminAccessMultiple", ReplyAction="http://tempuri.org/IDelegatedAdminContract/TestAdminAccessMultipleResponse")]
        ReturnRecord TestAdminAccessMultiple(out ScopeReference[][] scopes, string[] operations);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/ImportRoleConfiguration", ReplyAction="http://tempuri.org/IDelegatedAdminContract/ImportRoleConfigurationResponse")]
        ReturnRecord ImportRoleConfiguration(string content, bool force, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/AddPermission", ReplyAction="http://tempuri.org/IDelegatedAdminContract/AddPermissionResponse")]
        ReturnRecord AddPermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemovePermission", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemovePermissionResponse")]
        ReturnRecord RemovePermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorMetadataResponse")]
        ReturnRecord SetAdminAdministratorMetadata(out System.Collections.Generic.Dictionary<string, string> results, string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorMetadataResponse")]
        ReturnRecord RemoveAdminAdministratorMetadata(string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminRoleMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminRoleMetadataResponse")]
        ReturnRecord SetAdminRoleMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleMetadataResponse")]
        ReturnRecord RemoveAdminRoleMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminScopeMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminScopeMetadataResponse")]
        ReturnRecord SetAdminScopeMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeMetadata", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeMetadataResponse")]
        ReturnRecord RemoveAdminScopeMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminAdministrator", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminAdministratorResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        ReturnRecord SetAdminAdministrator(out Administrator[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/NewAdminAdministrator", ReplyAction="http://tempuri.org/IDelegatedAdminContract/NewAdminAdministratorResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        ReturnRecord NewAdminAdministrator(out Administrator newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministrator", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminAdministratorResponse")]
        ReturnRecord RemoveAdminAdministrator(SdkObjectReference[] objects, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminRole", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminRoleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        ReturnRecord SetAdminRole(out Role[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/NewAdminRole", ReplyAction="http://tempuri.org/IDelegatedAdminContract/NewAdminRoleResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        ReturnRecord NewAdminRole(out Role newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminRole", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminRoleResponse")]
        ReturnRecord RemoveAdminRole(SdkObjectReference[] objects, bool force, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/SetAdminScope", ReplyAction="http://tempuri.org/IDelegatedAdminContract/SetAdminScopeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        ReturnRecord SetAdminScope(out Scope[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Permission))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[][]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/NewAdminScope", ReplyAction="http://tempuri.org/IDelegatedAdminContract/NewAdminScopeResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Right[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PermissionGroup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RoleConfiguration))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkObjectReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Administrator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Role[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Scope[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DelegatedAdminStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SdkTypeSize))]
        ReturnRecord NewAdminScope(out Scope newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDelegatedAdminContract/RemoveAdminScope", ReplyAction="http://tempuri.org/IDelegatedAdminContract/RemoveAdminScopeResponse")]
        ReturnRecord RemoveAdminScope(SdkObjectReference[] objects, bool force, System.Nullable<System.Guid> loggingId);
    }
}

#pragma warning restore 1591
