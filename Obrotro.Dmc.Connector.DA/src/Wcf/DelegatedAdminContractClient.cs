#pragma warning disable 1591

namespace Obrotro.Dmc.Connector.DA.Wcf {
    using System.ServiceModel;

    /// <summary>
    /// Client of the delegated administration service; each operation forwards to the channel.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DelegatedAdminContractClient : ClientBase<IDelegatedAdminContract>, IDelegatedAdminContractMockable
    {
        public DelegatedAdminContractClient()
        {
        }

        public DelegatedAdminContractClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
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

        public ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId)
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

        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }

        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances)
        {
            return base.Channel.GetServiceInstances(out serviceInstances);
        }

        public ReturnRecord GetAdminRevision(out int revision)
        {
            return base.Channel.GetAdminRevision(out revision);
        }

        public ReturnRecord AddRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddRight(rights, adminName, loggingId);
        }

        public ReturnRecord RemoveRight(Right[] rights, string adminName, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveRight(rights, adminName, loggingId);
        }

        public ReturnRecord GetAdminEffectiveRight(out Right[] rights)
        {
            return base.Channel.GetAdminEffectiveRight(out rights);
        }

        public ReturnRecord TestAdminAccess(out ScopeReference[] scopes, string operation)
        {
            return base.Channel.TestAdminAccess(out scopes, operation);
        }

        public ReturnRecord TestAdminAccessMultiple(out ScopeReference[][] scopes, string[] operations)
        {
            return base.Channel.TestAdminAccessMultiple(out scopes, operations);
        }

        public ReturnRecord ImportRoleConfiguration(string content, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.ImportRoleConfiguration(content, force, loggingId);
        }

        public ReturnRecord AddPermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.AddPermission(permissions, role, loggingId);
        }

        public ReturnRecord RemovePermission(string[] permissions, string role, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemovePermission(permissions, role, loggingId);
        }

        public ReturnRecord SetAdminAdministratorMetadata(out System.Collections.Generic.Dictionary<string, string> results, string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminAdministratorMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveAdminAdministratorMetadata(string[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminAdministratorMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord SetAdminRoleMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminRoleMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveAdminRoleMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminRoleMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord SetAdminScopeMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminScopeMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }

        public ReturnRecord RemoveAdminScopeMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminScopeMetadata(objectIds, objectName, properties, loggingId);
        }

        public ReturnRecord SetAdminAdministrator(out Administrator[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminAdministrator(out newObjects, objects, values, notUsedJustPassNull, passThru, loggingId);
        }

        public ReturnRecord NewAdminAdministrator(out Administrator newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewAdminAdministrator(out newObject, values, notUsedJustPassNull, loggingId);
        }

        public ReturnRecord RemoveAdminAdministrator(SdkObjectReference[] objects, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminAdministrator(objects, loggingId);
        }

        public ReturnRecord SetAdminRole(out Role[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminRole(out newObjects, objects, values, notUsedJustPassNull, passThru, loggingId);
        }

        public ReturnRecord NewAdminRole(out Role newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewAdminRole(out newObject, values, notUsedJustPassNull, loggingId);
        }

        public ReturnRecord RemoveAdminRole(SdkObjectReference[] objects, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminRole(objects, force, loggingId);
        }

        public ReturnRecord SetAdminScope(out Scope[] newObjects, SdkObjectReference[] objects, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, bool passThru, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.SetAdminScope(out newObjects, objects, values, notUsedJustPassNull, passThru, loggingId);
        }

        public ReturnRecord NewAdminScope(out Scope newObject, System.Collections.Generic.Dictionary<string, object> values, object notUsedJustPassNull, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.NewAdminScope(out newObject, values, notUsedJustPassNull, loggingId);
        }

        public ReturnRecord RemoveAdminScope(SdkObjectReference[] objects, bool force, System.Nullable<System.Guid> loggingId)
        {
            return base.Channel.RemoveAdminScope(objects, force, loggingId);
        }

    }
}

#pragma warning restore 1591
