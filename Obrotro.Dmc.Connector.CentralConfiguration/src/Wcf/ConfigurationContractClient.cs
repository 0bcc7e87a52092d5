using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    /// <summary>
    /// Client of the configuration service; each operation forwards to the channel.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ConfigurationContractClient : ClientBase<IConfigurationContract>, IConfigurationServiceMockable
    {
        public ConfigurationContractClient()
        {
        }

        public ConfigurationContractClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public void Dispose()
        {
            try
            {
                ((ICommunicationObject)this).Close();
            }
            catch
            {
                ((ICommunicationObject)this).Abort();
            }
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

        public ReturnRecord SetDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Guid? loggingId)
        {
            return base.Channel.SetDBConnection(out status, out errorData, connectionString, dataStore, force, loggingId);
        }

        public ReturnRecord TestDBConnection(out ServiceStatus status, out Dictionary<string, string> errorData, string connectionString, string dataStore)
        {
            return base.Channel.TestDBConnection(out status, out errorData, connectionString, dataStore);
        }

        public ReturnRecord GetServiceAddedCapability(out string[] capabilities)
        {
            return base.Channel.GetServiceAddedCapability(out capabilities);
        }

        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, Dictionary<string, object> arguments, Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount)
        {
            return base.Channel.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }

        public ReturnRecord GetServiceStatus(out ServiceStatus status, out Dictionary<string, string> errorData)
        {
            return base.Channel.GetServiceStatus(out status, out errorData);
        }

        public ReturnRecord SetServiceMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId)
        {
            return base.Channel.SetServiceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId)
        {
            return base.Channel.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Guid? loggingId)
        {
            return base.Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }

        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances)
        {
            return base.Channel.GetServiceInstances(out serviceInstances);
        }

        public ReturnRecord SetSite(out Site site, Dictionary<string, object> setProperties, System.Guid? loggingId)
        {
            return base.Channel.SetSite(out site, setProperties, loggingId);
        }

        public ReturnRecord Import(string content, System.Guid? loggingId)
        {
            return base.Channel.Import(content, loggingId);
        }

        public ReturnRecord Export(out string content)
        {
            return base.Channel.Export(out content);
        }

        public ReturnRecord GetSite(out Site site)
        {
            return base.Channel.GetSite(out site);
        }

        public ReturnRecord GetLicensingModel(out string[] licensingModels, string productCode)
        {
            return base.Channel.GetLicensingModel(out licensingModels, productCode);
        }

        public ReturnRecord GetProduct(out Dictionary<string, object>[] products)
        {
            return base.Channel.GetProduct(out products);
        }

        public ReturnRecord GetProductFeature(out string[] productFeatures, string productCode)
        {
            return base.Channel.GetProductFeature(out productFeatures, productCode);
        }

        public ReturnRecord GetProductEdition(out string[] productEditions, string productCode)
        {
            return base.Channel.GetProductEdition(out productEditions, productCode);
        }

        public ReturnRecord GetProductVersion(out string[] productVersions, string productCode)
        {
            return base.Channel.GetProductVersion(out productVersions, productCode);
        }

        public ReturnRecord GetEnabledFeature(out string[] enabledFeatures)
        {
            return base.Channel.GetEnabledFeature(out enabledFeatures);
        }

        public ReturnRecord GetLocalData(out LocalData localData)
        {
            return base.Channel.GetLocalData(out localData);
        }

        public ReturnRecord UnregisterRegisteredServiceInstance(System.Guid serviceInstanceUid, System.Guid? loggingId)
        {
            return base.Channel.UnregisterRegisteredServiceInstance(serviceInstanceUid, loggingId);
        }

        public ReturnRecord NewServiceInstance(out ServiceInstance serviceInstanceObject, System.Guid serviceGroupUid, string serviceGroupName, string serviceType, string address, string binding, int version, string serviceAccount, string serviceAccountSid, string interfaceType, System.Guid? loggingId)
        {
            return base.Channel.NewServiceInstance(out serviceInstanceObject, serviceGroupUid, serviceGroupName, serviceType, address, binding, version, serviceAccount, serviceAccountSid, interfaceType, loggingId);
        }

        public ReturnRecord SetServiceInstance(out ServiceInstance serviceInstanceObject, bool passThru, System.Guid serviceInstanceUid, string address, bool addressSpecified, System.Guid? loggingId)
        {
            return base.Channel.SetServiceInstance(out serviceInstanceObject, passThru, serviceInstanceUid, address, addressSpecified, loggingId);
        }

        public ReturnRecord RemoveConfigServiceGroup(System.Guid serviceGroupUid, System.Guid? loggingId)
        {
            return base.Channel.RemoveConfigServiceGroup(serviceGroupUid, loggingId);
        }

        public ReturnRecord SetConfigServiceInstanceMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId)
        {
            return base.Channel.SetConfigServiceInstanceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveConfigServiceInstanceMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId)
        {
            return base.Channel.RemoveConfigServiceInstanceMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord SetConfigServiceGroupMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId)
        {
            return base.Channel.SetConfigServiceGroupMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveConfigServiceGroupMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId)
        {
            return base.Channel.RemoveConfigServiceGroupMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord SetConfigSiteMetadata(out Dictionary<string, string> results, System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, bool allowUpdate, System.Guid? loggingId)
        {
            return base.Channel.SetConfigSiteMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveConfigSiteMetadata(System.Guid[] objectIds, string objectName, Dictionary<string, string> properties, System.Guid? loggingId)
        {
            return base.Channel.RemoveConfigSiteMetadata(objectIds, objectName, properties, loggingId);
        }

    }
}
