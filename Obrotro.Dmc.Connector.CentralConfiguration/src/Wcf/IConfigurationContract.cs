using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [ServiceContract(ConfigurationName="Obrotro.Dmc.Connector.CentralConfiguration.Wcf.IConfigurationContract")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IConfigurationContract
    {
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        ReturnRecord SetDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        ReturnRecord TestDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        [OperationContract(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [OperationContract(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [ServiceKnownType(typeof(Metadata[]))]
        [ServiceKnownType(typeof(ServiceInstance))]
        [ServiceKnownType(typeof(ServiceInstance[]))]
        [ServiceKnownType(typeof(Dictionary<string, string>))]
        [ServiceKnownType(typeof(string[]))]
        [ServiceKnownType(typeof(Dictionary<string, object>))]
        [ServiceKnownType(typeof(object[]))]
        [ServiceKnownType(typeof(System.Guid[]))]
        [ServiceKnownType(typeof(Dictionary<string, object>[]))]
        [ServiceKnownType(typeof(System.Version))]
        [ServiceKnownType(typeof(System.Version[]))]
        [ServiceKnownType(typeof(Metadata))]
        [ServiceKnownType(typeof(ServiceGroup))]
        [ServiceKnownType(typeof(Site))]
        [ServiceKnownType(typeof(LocalData))]
        [ServiceKnownType(typeof(ConfigurationStatus))]
        [ServiceKnownType(typeof(ReturnRecord))]
        [ServiceKnownType(typeof(Service))]
        [ServiceKnownType(typeof(ServiceState))]
        [ServiceKnownType(typeof(ReturnCode))]
        [ServiceKnownType(typeof(ScriptTypes))]
        [ServiceKnownType(typeof(ServiceStatus))]
        ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [OperationContract(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out Dictionary<string, string> errorData);
        
        [OperationContract(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        ReturnRecord SetServiceMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/SetSite", ReplyAction="http://tempuri.org/IConfigurationContract/SetSiteResponse")]
        ReturnRecord SetSite(out Site site, Dictionary<string, object> setProperties, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/Import", ReplyAction="http://tempuri.org/IConfigurationContract/ImportResponse")]
        ReturnRecord Import(string content, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/Export", ReplyAction="http://tempuri.org/IConfigurationContract/ExportResponse")]
        ReturnRecord Export(out string content);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetSite", ReplyAction="http://tempuri.org/IConfigurationContract/GetSiteResponse")]
        ReturnRecord GetSite(out Site site);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetLicensingModel", ReplyAction="http://tempuri.org/IConfigurationContract/GetLicensingModelResponse")]
        ReturnRecord GetLicensingModel(out string[] licensingModels, string productCode);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetProduct", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductResponse")]
        ReturnRecord GetProduct(out Dictionary<string, object>[] products);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetProductFeature", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductFeatureResponse")]
        ReturnRecord GetProductFeature(out string[] productFeatures, string productCode);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetProductEdition", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductEditionResponse")]
        ReturnRecord GetProductEdition(out string[] productEditions, string productCode);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetProductVersion", ReplyAction="http://tempuri.org/IConfigurationContract/GetProductVersionResponse")]
        ReturnRecord GetProductVersion(out string[] productVersions, string productCode);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetEnabledFeature", ReplyAction="http://tempuri.org/IConfigurationContract/GetEnabledFeatureResponse")]
        ReturnRecord GetEnabledFeature(out string[] enabledFeatures);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/GetLocalData", ReplyAction="http://tempuri.org/IConfigurationContract/GetLocalDataResponse")]
        ReturnRecord GetLocalData(out LocalData localData);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/UnregisterRegisteredServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/UnregisterRegisteredServiceInstanceResponse")]
        ReturnRecord UnregisterRegisteredServiceInstance(System.Guid serviceInstanceUid, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/NewServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/NewServiceInstanceResponse")]
        ReturnRecord NewServiceInstance(out ServiceInstance serviceInstanceObject, System.Guid serviceGroupUid, string serviceGroupName, string serviceType, string address, string binding, int version, string serviceAccount, string serviceAccountSid, string interfaceType, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/SetServiceInstance", ReplyAction="http://tempuri.org/IConfigurationContract/SetServiceInstanceResponse")]
        ReturnRecord SetServiceInstance(out ServiceInstance serviceInstanceObject, bool passThru, System.Guid serviceInstanceUid, string address, bool addressSpecified, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroup", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupResponse")]
        ReturnRecord RemoveConfigServiceGroup(System.Guid serviceGroupUid, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/SetConfigServiceInstanceMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigServiceInstanceMetadataResponse")]
        ReturnRecord SetConfigServiceInstanceMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceInstanceMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceInstanceMetadataResponse")]
        ReturnRecord RemoveConfigServiceInstanceMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/SetConfigServiceGroupMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigServiceGroupMetadataResponse")]
        ReturnRecord SetConfigServiceGroupMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigServiceGroupMetadataResponse")]
        ReturnRecord RemoveConfigServiceGroupMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/SetConfigSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/SetConfigSiteMetadataResponse")]
        ReturnRecord SetConfigSiteMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId);
        
        [OperationContract(Action="http://tempuri.org/IConfigurationContract/RemoveConfigSiteMetadata", ReplyAction="http://tempuri.org/IConfigurationContract/RemoveConfigSiteMetadataResponse")]
        ReturnRecord RemoveConfigSiteMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId);
    }
}
