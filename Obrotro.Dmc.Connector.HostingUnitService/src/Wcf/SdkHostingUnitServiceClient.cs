#pragma warning disable 1591

namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf {
    
    /// <summary>
    /// A wrapper around the SDK client.  Modified from the generated SDK client.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SdkHostingUnitServiceClient : System.ServiceModel.ClientBase<ISdkHostingUnitService>, ISdkHostingUnitServiceMockable, Obrotro.Dmc.Common.IWcfClient, System.IDisposable, ISdkHostingUnitService {
        
        /// <summary>
        /// Gets or sets the remote address.
        /// </summary>
        public string Address
        {
            get
            {
                return Endpoint.Address.ToString();
            }

            set
            {
                // ReSharper disable once UseObjectOrCollectionInitializer
                Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }


        /// <summary>
        /// Disposes the class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Disposes the class.
        /// </summary>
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


        /// <summary>
        /// Default constructor.
        /// </summary>
        public SdkHostingUnitServiceClient()
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public SdkHostingUnitServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public SdkHostingUnitServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public SdkHostingUnitServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public SdkHostingUnitServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }


        /// <summary>
        /// Gets the change script needed to move the database from its current version to a requested version.
        /// </summary>
        /// <param name="script">The script needed to make the change.</param>
        /// <param name="needsExclusive">False if the change can be done without exclusive access to the database, true if it needs exclusive access.</param>
        /// <param name="canUndo">False if the database change is irreversible, true if it is reversible.</param>
        /// <param name="databaseName">The name of the switch database.</param>
        /// <param name="targetVersion">The version the database should be after the change has been completed.</param>
        /// <param name="dataStore">The name of the database; must match <paramref name="databaseName"/>.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore) {
            return Channel.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, databaseName, targetVersion, dataStore);
        }
        
        /// <summary>
        /// Determines what schema version(s) of the database are possible for the service to use.
        /// </summary>
        /// <param name="versions">The possible schema versions that were found.</param>
        /// <param name="includeCurrent">Set true to include the current (possibly unmatched) schema version.</param>
        /// <param name="includeUpgrades">Set true to include higher-valued schema versions that are likely upgrades from the current.</param>
        /// <param name="includeDowngrades">Set true to include lower-valued schema versions that are likely downgrades from the current.</param>
        /// <param name="includeUnreachable">Set true to include schema versions that the product cannot switch to or from the current version.</param>
        /// <param name="dataStore">Specifies which DataStore to retrieve schema versions from.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore) {
            return Channel.GetPossibleDBVersions(out versions, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
        }
        
        /// <summary>
        /// Gets the schema for the requested database and type of structure.
        /// </summary>
        /// <param name="schema">The contents of the schema file.</param>
        /// <param name="databaseName">The name of the switch database; must match a switch identified in the ManagementPackage</param>
        /// <param name="serviceGroupName">The name of the service group which supplies the capabilities that need to be in the database schema.</param>
        /// <param name="scriptType">A DBSchemaScriptType indicating what kind of schema script to get.</param>
        /// <param name="localDatabase">Specifies whether the database is local or remote.</param>
        /// <param name="sid">The user sid used when configuring the Switch SQL Server databases.</param>
        /// <param name="dataStore">The name of the datastore; must match <paramref name="databaseName"/>.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore) {
            return Channel.GetSchemas(out schema, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
        }
        
        /// <summary>
        /// Gets the configured database connection parameters.
        /// </summary>
        /// <param name="connectionString">The connection string used to connect to database.</param>
        /// <param name="dataStore">The data store to retrieve the database connection information from.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetDBConnection(out string connectionString, string dataStore) {
            return Channel.GetDBConnection(out connectionString, dataStore);
        }
        
        /// <summary>
        /// Sets the database connection parameters.
        /// </summary>
        /// <param name="status">Indicates the status of the service.</param>
        /// <param name="errorData">Used when <paramref name="status"/> is <c>DBRejectedConnection</c>.  Key/value pairs include 'error'.</param>
        /// <param name="connectionString">The connection string used to connect to database.  Authentication information is not saved.</param>
        /// <param name="dataStore">The data store to set the database connection information for.</param>
        /// <param name="force">True to accept the connection even if database and product capability don't match, or if there is an existing database with a different name.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId) {
            return Channel.SetDBConnection(out status, out errorData, connectionString, dataStore, force, loggingId);
        }
        
        /// <summary>
        /// Checks whether a connected set of databases would be acceptable.
        /// </summary>
        /// <param name="status">Indicates the status of the service.</param>
        /// <param name="errorData">Used when <paramref name="status"/> is <c>DBRejectedConnection</c>.  Key/value pairs include 'error'.</param>
        /// <param name="connectionString">The proposed connection string to validate.</param>
        /// <param name="dataStore">The name of the DataStore to ping.  It must exist.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord TestDBConnection(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore) {
            return Channel.TestDBConnection(out status, out errorData, connectionString, dataStore);
        }
        
        /// <summary>
        /// Gets the capabilities added by the service.
        /// </summary>
        /// <param name="capabilities">The list of capability ids.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetServiceAddedCapability(out string[] capabilities) {
            return Channel.GetServiceAddedCapability(out capabilities);
        }
        
        /// <summary>
        /// Returns a list of objects that met the criteria.
        /// </summary>
        /// <param name="totalAvailableResultCount">The total number of records available based on the input data.</param>
        /// <param name="records">The dataset which contains the data.</param>
        /// <param name="operationName">The name of the operation.</param>
        /// <param name="arguments">The names and values of input parameters.</param>
        /// <param name="variables">The names and values of variables used in filtering criteria.</param>
        /// <param name="propertyList">The list of properties to be retrieved in <paramref name="records"/>.  Property names may be qualified, e.g. HypervisorConnection.Name.</param>
        /// <param name="skip">The number of records to skip before returning.</param>
        /// <param name="maximumResultCount">The maximum number of records to return.</param>
        /// <param name="returnTotalAvailableResultCount">True to return the number of items that matched the filter, false to return only the size of <paramref name="records"/>.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            return Channel.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        /// <summary>
        /// Gets the status of the service.
        /// </summary>
        /// <param name="status">Indicates the status of the service.</param>
        /// <param name="errorData">Used when <paramref name="status"/> is <c>DBRejectedConnection</c>.  Key/value pairs include 'error'.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            return Channel.GetServiceStatus(out status, out errorData);
        }
        
        /// <summary>
        /// Sets the metadata for a given object type.
        /// </summary>
        /// <param name="results">The key, value pairs of the service responses to objects identified in <paramref name="objectIds"/>.</param>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag. Avoid using the '.' character. Adminsitrator created metadata keys, for SDK users, should follow the pattern SdkUserSet.key, where SdkUserSet is fixed. DMC Service creates metadata keys that follow the pattern of com.obrotro.name.value. The current values are com.obrotro.dmc.discovered, which indicates the object wasn't created by an administrator, and com.obrotro.xcm.architecture, as used by the setup wizard.</param>
        /// <param name="allowUpdate">Whether to replace an existing value if the provided key exists.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return Channel.SetServiceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        /// <summary>
        /// Removes the metadata from a given object type.
        /// </summary>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag. Avoid using the '.' character. Adminsitrator created metadata keys, for SDK users, should follow the pattern SdkUserSet.key, where SdkUserSet is fixed. DMC Service creates metadata keys that follow the pattern of com.obrotro.name.value. The current values are com.obrotro.dmc.discovered, which indicates the object wasn't created by an administrator, and com.obrotro.xcm.architecture, as used by the setup wizard.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
        }
        
        /// <summary>
        /// Adds the specified service instances as members of their service group.
        /// </summary>
        /// <param name="configInterServiceInstance">A collection of ServiceInstance objects that specify the service instances that are to be added as members of their service group.  Each ServiceInstance object must have its Id and ServiceGroupName fields set.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord ResetServiceGroupMembership(ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId) {
            return Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }
        
        /// <summary>
        /// Gets all known service instances.
        /// </summary>
        /// <param name="serviceInstances">The known service instances.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetServiceInstances(out ServiceInstance[] serviceInstances) {
            return Channel.GetServiceInstances(out serviceInstances);
        }
        
        /// <summary>
        /// Gets information about the hypervisors and their contents, relative to the path.
        /// </summary>
        /// <param name="hypervisorObjects">The objects relative to the path, that were found on the hypervisor.</param>
        /// <param name="path">The path relative to the hypervisor to return objects from.</param>
        /// <param name="connection">The encapsulation of the requriements for attaining a session with the hypervisor. UserName and either HypervisorAddress or ConnectionId must be provided.</param>
        /// <param name="password">The password required to establish a session with the hypervisor. If password is not provided, then the user name must match the user name from the existing connection with the provided user name, or the user name from the existing connection with the connection id provided with the connection object.</param>
        /// <param name="force">Forces an update on the connection status.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorItemContents(out HypervisorObject[] hypervisorObjects, string path, HypervisorConnection connection, char[] password, bool force) {
            return Channel.GetHypervisorItemContents(out hypervisorObjects, path, connection, password, force);
        }
        
        /// <summary>
        /// Gets information about the hypervisor using the path.
        /// </summary>
        /// <param name="hypervisorObject">The object found on the hypervisor, case insensitive.</param>
        /// <param name="path">The path relative to the hypervisor to return objects from, or '\' to use the root.</param>
        /// <param name="connection">The encapsulation of the requriements for attaining a session with the hypervisor.</param>
        /// <param name="password">The password required to establish a session with the hypervisor. If password is not provided, then the user name must match the user name from the existing connection with the provided user name, or the user name from the existing connection with the connection id provided with the connection object.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorItem(out HypervisorObject hypervisorObject, string path, HypervisorConnection connection, char[] password) {
            return Channel.GetHypervisorItem(out hypervisorObject, path, connection, password);
        }
        
        /// <summary>
        /// Tests that the hypervisor connection is available.
        /// </summary>
        /// <param name="hostingUnitName">The name of the hosting unit whose hypervisor connection should be checked.  If this is empty, <paramref name="hostingUnitId"/> should not be.</param>
        /// <param name="hostingUnitId">The ID of the hosting unit whose hypervisor connection should be checked.  If this is empty, <paramref name="hostingUnitName"/> should not be.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord CheckHostingUnitHypervisorConnectionIsAvailable(string hostingUnitName, System.Guid hostingUnitId) {
            return Channel.CheckHostingUnitHypervisorConnectionIsAvailable(hostingUnitName, hostingUnitId);
        }
        
        /// <summary>
        /// Gets a hosting unit definition.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the hosting unit to return.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHostingUnitByName(out HostingUnit hostingUnit, string name) {
            return Channel.GetHostingUnitByName(out hostingUnit, name);
        }
        
        /// <summary>
        /// Gets a hosting unit definition with extended information.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the hosting unit to return.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHostingUnitExtendedByName(out HostingUnit hostingUnit, string name) {
            return Channel.GetHostingUnitExtendedByName(out hostingUnit, name);
        }
        
        /// <summary>
        /// Gets a hosting unit definition.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="id">The uid of the hosting unit to return.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHostingUnitByUid(out HostingUnit hostingUnit, System.Guid id) {
            return Channel.GetHostingUnitByUid(out hostingUnit, id);
        }
        
        /// <summary>
        /// Gets a hosting unit definition with extended information.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="id">The uid of the hosting unit to return.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHostingUnitExtendedByUid(out HostingUnit hostingUnit, System.Guid id) {
            return Channel.GetHostingUnitExtendedByUid(out hostingUnit, id);
        }
        
        /// <summary>
        /// Gets the list of hosting units.
        /// </summary>
        /// <param name="hostingUnits">The array of hosting units.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetAllHostingUnits(out HostingUnit[] hostingUnits) {
            return Channel.GetAllHostingUnits(out hostingUnits);
        }
        
        /// <summary>
        /// Gets the list of hosting units with extended information.
        /// </summary>
        /// <param name="hostingUnits">The requested units.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetAllHostingUnitsExtended(out HostingUnit[] hostingUnits) {
            return Channel.GetAllHostingUnitsExtended(out hostingUnits);
        }
        
        /// <summary>
        /// Creates a new hosting unit with specified connection.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the new hosting unit.</param>
        /// <param name="connectionName">The name of the connection that the new hosting unit should use.  If this is empty, <paramref name="connectionId"/> should not be.</param>
        /// <param name="rootPath">Specifies the root path to open all other paths relative to.</param>
        /// <param name="networkPaths">Specifies the network path for new hosting units in HypervisorPath format.</param>
        /// <param name="vmTaggingEnabled">Sets the vm tagging enabled status.</param>
        /// <param name="useLocalStorageCaching">Sets the use local storage caching enabled status.</param>
        /// <param name="storagePaths">Specifies the storage path for new hosting units in HypervisorPath format.</param>
        /// <param name="pvdStoragePaths">Specifies the pvd storage paths for hosting units in HypervisorPath format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewHostingUnitForConnectionName(out HostingUnit hostingUnit, string name, string connectionName, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, System.Nullable<System.Guid> loggingId) {
            return Channel.NewHostingUnitForConnectionName(out hostingUnit, name, connectionName, rootPath, networkPaths, vmTaggingEnabled, useLocalStorageCaching, storagePaths, pvdStoragePaths, loggingId);
        }
        
        /// <summary>
        /// Creates a new hosting unit with specified connection ID.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the new hosting unit.</param>
        /// <param name="connectionId">The ID of the connection that the new hosting unit should use.  If this is an empty guid, <paramref name="connectionName"/> should not be.</param>
        /// <param name="rootPath">Specifies the root path to open all other paths relative to.</param>
        /// <param name="networkPaths">Specifies the network path for new hosting units in HypervisorPath format.</param>
        /// <param name="vmTaggingEnabled">Sets the vm tagging enabled status.</param>
        /// <param name="useLocalStorageCaching">Sets the use local storage caching enabled status.</param>
        /// <param name="storagePaths">Specifies the storage path for new hosting units in HypervisorPath format.</param>
        /// <param name="pvdStoragePaths">Specifies the pvd storage paths for hosting units in HypervisorPath format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewHostingUnitForConnectionId(out HostingUnit hostingUnit, string name, System.Guid connectionId, string rootPath, string[] networkPaths, bool vmTaggingEnabled, bool useLocalStorageCaching, string[] storagePaths, string[] pvdStoragePaths, System.Nullable<System.Guid> loggingId) {
            return Channel.NewHostingUnitForConnectionId(out hostingUnit, name, connectionId, rootPath, networkPaths, vmTaggingEnabled, useLocalStorageCaching, storagePaths, pvdStoragePaths, loggingId);
        }
        
        /// <summary>
        /// Creates a new hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="parameters">The set of parameters collected into a class.  ConnectionId and ConnectionName must not both be empty.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewHostingUnitParameterized(out HostingUnit hostingUnit, NewHostingUnitParameters parameters, System.Nullable<System.Guid> loggingId) {
            return Channel.NewHostingUnitParameterized(out hostingUnit, parameters, loggingId);
        }
        
        /// <summary>
        /// Renames a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="id">The Uid of the hosting unit to rename.</param>
        /// <param name="newName">The new name for the hosting unit.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RenameHostingUnitById(out HostingUnit hostingUnit, System.Guid id, string newName, System.Nullable<System.Guid> loggingId) {
            return Channel.RenameHostingUnitById(out hostingUnit, id, newName, loggingId);
        }
        
        /// <summary>
        /// Renames a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the hosting unit to rename.</param>
        /// <param name="newName">The new name for the hosting unit.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RenameHostingUnitByName(out HostingUnit hostingUnit, string name, string newName, System.Nullable<System.Guid> loggingId) {
            return Channel.RenameHostingUnitByName(out hostingUnit, name, newName, loggingId);
        }
        
        /// <summary>
        /// Deletes a hosting unit.
        /// </summary>
        /// <param name="name">The name of the hosting unit to delete.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord DeleteHostingUnitByName(string name, System.Nullable<System.Guid> loggingId) {
            return Channel.DeleteHostingUnitByName(name, loggingId);
        }
        
        /// <summary>
        /// Deletes a hosting unit.
        /// </summary>
        /// <param name="id">The Uid of the hosting unit to delete.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord DeleteHostingUnitById(System.Guid id, System.Nullable<System.Guid> loggingId) {
            return Channel.DeleteHostingUnitById(id, loggingId);
        }
        
        /// <summary>
        /// Sets the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="name">The name of the hosting unit to edit.</param>
        /// <param name="isNetworkPathSpecified">Should we use the networkPaths array</param>
        /// <param name="networkPaths">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isVmTaggingEnabledSpecified">Should we use vmTaggingEnabled bool</param>
        /// <param name="vmTaggingEnabled">Sets the vm tagging enabled status.</param>
        /// <param name="isUseLocalStorageCachingSpecified">Should we use useLocalStorageCaching bool</param>
        /// <param name="useLocalStorageCaching">Sets the use local storage caching enabled status.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHostingUnitByName(out HostingUnit hostingUnit, string name, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHostingUnitByName(out hostingUnit, name, isNetworkPathSpecified, networkPaths, isVmTaggingEnabledSpecified, vmTaggingEnabled, isUseLocalStorageCachingSpecified, useLocalStorageCaching, loggingId);
        }
        
        /// <summary>
        /// Sets the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="id">The Uid of the hosting unit to edit.</param>
        /// <param name="isNetworkPathSpecified">Should we use the networkPaths array</param>
        /// <param name="networkPaths">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isVmTaggingEnabledSpecified">Should we use vmTaggingEnabled bool</param>
        /// <param name="vmTaggingEnabled">Sets the vm tagging enabled status.</param>
        /// <param name="isUseLocalStorageCachingSpecified">Should we use useLocalStorageCaching bool</param>
        /// <param name="useLocalStorageCaching">Sets the use local storage caching enabled status.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHostingUnitById(out HostingUnit hostingUnit, System.Guid id, bool isNetworkPathSpecified, string[] networkPaths, bool isVmTaggingEnabledSpecified, bool vmTaggingEnabled, bool isUseLocalStorageCachingSpecified, bool useLocalStorageCaching, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHostingUnitById(out hostingUnit, id, isNetworkPathSpecified, networkPaths, isVmTaggingEnabledSpecified, vmTaggingEnabled, isUseLocalStorageCachingSpecified, useLocalStorageCaching, loggingId);
        }
        
        /// <summary>
        /// Adds storage to the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitId">The Uid of the hosting unit to add storage to</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="isConnection">Specifies whether the added storage is a member of the connection storage or the hosting unit storage</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddStorageToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.AddStorageToHostingUnitId(out hostingUnit, hostingUnitId, storagePath, storageType, isConnection, loggingId);
        }
        
        /// <summary>
        /// Adds storage to a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitName">The name of the hosting unit to add storage to</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="isConnection">Specifies whether the added storage is a member of the connection storage or the hosting unit storage</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddStorageToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.AddStorageToHostingUnitName(out hostingUnit, hostingUnitName, storagePath, storageType, isConnection, loggingId);
        }
        
        /// <summary>
        /// Sets the supersede status on a storage path for a given hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitName">The hosting unit on which to alter storage.</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="superseded">Indicates whether to set the given storage as superseded.</param>
        /// <param name="isSupersededSet">Indicates whether the superseded parameter is valid.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, System.Nullable<System.Guid> loggingId) {
            return Channel.SetStorageForHostingUnitName(out hostingUnit, hostingUnitName, storagePath, storageType, superseded, isSupersededSet, loggingId);
        }
        
        /// <summary>
        /// Sets the supersede status on a storage path for a given hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitId">The id of the hosting unit on which to alter storage.</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="superseded">Indicates whether to set the given storage as superseded.</param>
        /// <param name="isSupersededSet">Indicates whether the superseded parameter is valid.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool superseded, bool isSupersededSet, System.Nullable<System.Guid> loggingId) {
            return Channel.SetStorageForHostingUnitId(out hostingUnit, hostingUnitId, storagePath, storageType, superseded, isSupersededSet, loggingId);
        }
        
        /// <summary>
        /// Removes storage from the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitId">The Uid of the hosting unit to remove storage from</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="isConnection">Specifies whether the removed storage is from the connection storage or the hosting unit storage</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveStorageForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveStorageForHostingUnitId(out hostingUnit, hostingUnitId, storagePath, storageType, isConnection, loggingId);
        }
        
        /// <summary>
        /// Removes a storage from a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitName">The name of the hosting unit to remove storage from</param>
        /// <param name="storagePath">Specifies the storage path for hosting units in HypervisorPath format.</param>
        /// <param name="storageType">Specifies the storage type for hosting units in (Unshared, Shared, SharedExternalMetadata, LocalCache, PvD, SharedWithoutCaching) format.</param>
        /// <param name="isConnection">Specifies whether the removed storage is from the connection storage or the hosting unit storage</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveStorageForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string storagePath, StorageType storageType, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveStorageForHostingUnitName(out hostingUnit, hostingUnitName, storagePath, storageType, isConnection, loggingId);
        }
        
        /// <summary>
        /// Adds network to the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitId">The Uid of the hosting unit to add network to</param>
        /// <param name="networkPath">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isConnection">Specifies whether the added network is a member of the connection network or the hosting unit network</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddNetworkToHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.AddNetworkToHostingUnitId(out hostingUnit, hostingUnitId, networkPath, isConnection, loggingId);
        }
        
        /// <summary>
        /// Adds network to a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitName">The name of the hosting unit to add network to</param>
        /// <param name="networkPath">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isConnection">Specifies whether the added network is a member of the connection network or the hosting unit network</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddNetworkToHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.AddNetworkToHostingUnitName(out hostingUnit, hostingUnitName, networkPath, isConnection, loggingId);
        }
        
        /// <summary>
        /// Removes network from the hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitId">The Uid of the hosting unit to remove network from</param>
        /// <param name="networkPath">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isConnection">Specifies whether the removed network is from the connection network or the hosting unit network</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveNetworkForHostingUnitId(out HostingUnit hostingUnit, System.Guid hostingUnitId, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveNetworkForHostingUnitId(out hostingUnit, hostingUnitId, networkPath, isConnection, loggingId);
        }
        
        /// <summary>
        /// Removes a network from a hosting unit.
        /// </summary>
        /// <param name="hostingUnit">Contains information for hosting units.</param>
        /// <param name="hostingUnitName">The name of the hosting unit to remove network from</param>
        /// <param name="networkPath">Specifies the network path for hosting units in HypervisorPath format.</param>
        /// <param name="isConnection">Specifies whether the removed network is from the connection network or the hosting unit network</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveNetworkForHostingUnitName(out HostingUnit hostingUnit, string hostingUnitName, string networkPath, bool isConnection, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveNetworkForHostingUnitName(out hostingUnit, hostingUnitName, networkPath, isConnection, loggingId);
        }
        
        /// <summary>
        /// Tests that the hypervisor connection is available.
        /// </summary>
        /// <param name="connectionName">The name of the connection to check.  If this is empty, <paramref name="connectionId"/> should not be.</param>
        /// <param name="connectionId">The ID of the connection to check.  If this is empty, <paramref name="connectionName"/> should not be.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord CheckHypervisorConnectionIsAvailable(string connectionName, System.Guid connectionId) {
            return Channel.CheckHypervisorConnectionIsAvailable(connectionName, connectionId);
        }
        
        /// <summary>
        /// Gets the list of existing hypervisor connections.
        /// </summary>
        /// <param name="connections">The connections on the system.  The password is sent as empty.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetAllHypervisorConnections(out HypervisorConnection[] connections) {
            return Channel.GetAllHypervisorConnections(out connections);
        }
        
        /// <summary>
        /// Gets the list of existing hypervisor connections.
        /// </summary>
        /// <param name="connections">The connections on the system.  The password is sent as empty.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetAllHypervisorExtendedConnections(out HypervisorConnection[] connections) {
            return Channel.GetAllHypervisorExtendedConnections(out connections);
        }
        
        /// <summary>
        /// Gets information about an existing hypervisor connection.
        /// </summary>
        /// <param name="connection">Information about the hypervisor connection.</param>
        /// <param name="name">The name of the hypervisor connection to return information about.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorConnectionByName(out HypervisorConnection connection, string name) {
            return Channel.GetHypervisorConnectionByName(out connection, name);
        }
        
        /// <summary>
        /// Gets information about an existing hypervisor connection.
        /// </summary>
        /// <param name="connection">Information about the hypervisor connection.</param>
        /// <param name="name">The name of the hypervisor connection to return information about.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorExtendedConnectionByName(out HypervisorConnection connection, string name) {
            return Channel.GetHypervisorExtendedConnectionByName(out connection, name);
        }
        
        /// <summary>
        /// Gets information about an existing hypervisor connection.
        /// </summary>
        /// <param name="connection">Information about the hypervisor connection.</param>
        /// <param name="id">The Uid of the hypervisor connection to return information about.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorConnectionByUid(out HypervisorConnection connection, System.Guid id) {
            return Channel.GetHypervisorConnectionByUid(out connection, id);
        }
        
        /// <summary>
        /// Gets information about an existing hypervisor connection.
        /// </summary>
        /// <param name="connection">Information about the hypervisor connection.</param>
        /// <param name="id">The Uid of the hypervisor connection to return information about.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorExtendedConnectionByUid(out HypervisorConnection connection, System.Guid id) {
            return Channel.GetHypervisorExtendedConnectionByUid(out connection, id);
        }
        
        /// <summary>
        /// Creates a new hypervisor connection instance.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the new connection.</param>
        /// <param name="name">The name of the new hypervisor connection.</param>
        /// <param name="userName">The user name for the hypervisor connection.</param>
        /// <param name="password">The password for the hypervisor connection.</param>
        /// <param name="connectionType">The type of hypervisor to connect to (value may be Unknown, XenServer, or Vsphere).</param>
        /// <param name="addresses">An array of address entries.  At least one entry must be specified.  Addresses may be IP addresses or hostnames.  XenServers require a port number, e.g. http://domain:port/path/to/resource.</param>
        /// <param name="pluginId">The id of the hypervisor plugin class to use.</param>
        /// <param name="commit">True if the server should be queried to verify the connection name is unique and addresses are valid.</param>
        /// <param name="scope">The default scope for this Hypervisor Connection.</param>
        /// <param name="metadata">The default metadata for this Hypervisor Connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewHypervisorConnection(out HypervisorConnection connection, string name, string userName, char[] password, ConnectionType connectionType, string[] addresses, string pluginId, bool commit, string[] scope, System.Collections.Generic.Dictionary<string, string> metadata, System.Nullable<System.Guid> loggingId) {
            return Channel.NewHypervisorConnection(out connection, name, userName, password, connectionType, addresses, pluginId, commit, scope, metadata, loggingId);
        }
        
        /// <summary>
        /// Creates a new hypervisor connection instance.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the new connection.</param>
        /// <param name="name">The name of the new hypervisor connection.</param>
        /// <param name="userName">The user name for the hypervisor connection.</param>
        /// <param name="password">The password for the hypervisor connection.</param>
        /// <param name="connectionType">The type of hypervisor to connect to.</param>
        /// <param name="addresses">An array of address entries.  At least one entry must be specified.  Addresses may be IP addresses or hostnames.  XenServers require a port number, e.g. http://domain:port/path/to/resource.</param>
        /// <param name="pluginId">The id of the hypervisor plugin class to use.</param>
        /// <param name="commit">True if the server should be queried to verify the connection name is unique and addresses are valid.</param>
        /// <param name="scope">The default scope for this Hypervisor Connection.</param>
        /// <param name="metadata">The default metadata for this Hypervisor Connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewHypervisorExtendedConnection(out HypervisorConnection connection, string name, string userName, char[] password, string connectionType, string[] addresses, string pluginId, bool commit, string[] scope, System.Collections.Generic.Dictionary<string, string> metadata, System.Nullable<System.Guid> loggingId) {
            return Channel.NewHypervisorExtendedConnection(out connection, name, userName, password, connectionType, addresses, pluginId, commit, scope, metadata, loggingId);
        }
        
        /// <summary>
        /// Renames a hypervisor connection.
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information for the renamed connection.</param>
        /// <param name="id">The Uid of the hypervisor connection to rename.</param>
        /// <param name="newName">The new name for the hypervisor connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RenameHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, string newName, System.Nullable<System.Guid> loggingId) {
            return Channel.RenameHypervisorConnectionById(out hypervisorConnection, id, newName, loggingId);
        }
        
        /// <summary>
        /// Renames a hypervisor connection.
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information for the renamed connection.</param>
        /// <param name="name">The name of the hypervisor connection to rename.</param>
        /// <param name="newName">The new name for the hypervisor connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RenameHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, string newName, System.Nullable<System.Guid> loggingId) {
            return Channel.RenameHypervisorConnectionByName(out hypervisorConnection, name, newName, loggingId);
        }
        
        /// <summary>
        /// Deletes a hypervisor connection instance.
        /// </summary>
        /// <param name="id">The Uid of the hypervisor connection to delete.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord DeleteHypervisorConnectionById(System.Guid id, System.Nullable<System.Guid> loggingId) {
            return Channel.DeleteHypervisorConnectionById(id, loggingId);
        }
        
        /// <summary>
        /// Deletes a hypervisor connection instance.
        /// </summary>
        /// <param name="name">The name of the hypervisor connection to delete.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord DeleteHypervisorConnectionByName(string name, System.Nullable<System.Guid> loggingId) {
            return Channel.DeleteHypervisorConnectionByName(name, loggingId);
        }
        
        /// <summary>
        /// Sets the hypervisor connection.
        /// </summary>
        /// <param name="hypervisorConnection">The connection information to set in the database.  The entries for the various sets (GetPoolHostsAction, Vms, ExecutablePlugins, HostingUnits, VmMetadata) will be ignored.</param>
        /// <param name="name">The name of the hypervisor connection to edit.</param>
        /// <param name="isUserNameSpecified">Should we use the userName string</param>
        /// <param name="userName">The user name for the hypervisor connection.</param>
        /// <param name="isPasswordSpecified">Should we use the password array</param>
        /// <param name="password">The password for the hypervisor connection.</param>
        /// <param name="isHypervisorAddressSpecified">Should we use the hypervisorAddress array</param>
        /// <param name="hypervisorAddress">An array of address entries.  At least one entry must be specified.  Addresses may be IP addresses or hostnames.  XenServers require a port number, e.g. http://domain:port/path/to/resource.</param>
        /// <param name="isMaintenanceModeSpecified">Should we use the maintenanceMode bool</param>
        /// <param name="maintenanceMode">The maintenance mode setting for the hypervisor connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHypervisorConnectionByName(out HypervisorConnection hypervisorConnection, string name, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHypervisorConnectionByName(out hypervisorConnection, name, isUserNameSpecified, userName, isPasswordSpecified, password, isHypervisorAddressSpecified, hypervisorAddress, isMaintenanceModeSpecified, maintenanceMode, loggingId);
        }
        
        /// <summary>
        /// Sets the hypervisor connection.
        /// </summary>
        /// <param name="hypervisorConnection">The connection information to set in the database.  The entries for the various sets (GetPoolHostsAction, Vms, ExecutablePlugins, HostingUnits, VmMetadata) will be ignored.</param>
        /// <param name="id">The Uid of the hypervisor connection to edit.</param>
        /// <param name="isUserNameSpecified">Should we use the userName string</param>
        /// <param name="userName">The user name for the hypervisor connection.</param>
        /// <param name="isPasswordSpecified">Should we use the password array</param>
        /// <param name="password">The password for the hypervisor connection.</param>
        /// <param name="isHypervisorAddressSpecified">Should we use the hypervisorAddress array</param>
        /// <param name="hypervisorAddress">An array of address entries.  At least one entry must be specified.  Addresses may be IP addresses or hostnames.  XenServers require a port number, e.g. http://domain:port/path/to/resource.</param>
        /// <param name="isMaintenanceModeSpecified">Should we use the maintenanceMode bool</param>
        /// <param name="maintenanceMode">The maintenance mode setting for the hypervisor connection.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHypervisorConnectionById(out HypervisorConnection hypervisorConnection, System.Guid id, bool isUserNameSpecified, string userName, bool isPasswordSpecified, char[] password, bool isHypervisorAddressSpecified, string[] hypervisorAddress, bool isMaintenanceModeSpecified, bool maintenanceMode, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHypervisorConnectionById(out hypervisorConnection, id, isUserNameSpecified, userName, isPasswordSpecified, password, isHypervisorAddressSpecified, hypervisorAddress, isMaintenanceModeSpecified, maintenanceMode, loggingId);
        }
        
        /// <summary>
        /// Sets the virtual hypervisor connection.
        /// </summary>
        /// <param name="connection">The connection information to set.</param>
        /// <param name="password">The password for the hypervisor connection.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetVirtualHypervisorConnection(HypervisorConnection connection, char[] password) {
            return Channel.SetVirtualHypervisorConnection(connection, password);
        }
        
        /// <summary>
        /// Adds a new address to the hypervisor connection.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the connection.</param>
        /// <param name="hypervisorConnectionId">The Uid of the hypervisor connection.</param>
        /// <param name="address">An address on which the ip address or hostname and a port number for the hypervisor connection are specified in URI format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddAddressToHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, System.Nullable<System.Guid> loggingId) {
            return Channel.AddAddressToHypervisorConnectionId(out connection, hypervisorConnectionId, address, loggingId);
        }
        
        /// <summary>
        /// Adds a new address to the hypervisor connection.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the connection.</param>
        /// <param name="hypervisorConnectionName">The name of the hypervisor connection.</param>
        /// <param name="address">An address on which the ip address or hostname and a port number for the hypervisor connection are specified in URI format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddAddressToHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, System.Nullable<System.Guid> loggingId) {
            return Channel.AddAddressToHypervisorConnectionName(out connection, hypervisorConnectionName, address, loggingId);
        }
        
        /// <summary>
        /// Removes an address from the hypervisor connection.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the connection.</param>
        /// <param name="hypervisorConnectionId">The Uid of the hypervisor connection.</param>
        /// <param name="address">An address on which the IP address or hostname and the port number for the hypervisor connection are specified in URI format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveAddressForHypervisorConnectionId(out HypervisorConnection connection, System.Guid hypervisorConnectionId, string address, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveAddressForHypervisorConnectionId(out connection, hypervisorConnectionId, address, loggingId);
        }
        
        /// <summary>
        /// Removes an address from the hypervisor connection.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the connection.</param>
        /// <param name="hypervisorConnectionName">The name of the hypervisor connection.</param>
        /// <param name="address">An address on which the IP address or hostname and the port number for the hypervisor connection are specified in URI format.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveAddressForHypervisorConnectionName(out HypervisorConnection connection, string hypervisorConnectionName, string address, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveAddressForHypervisorConnectionName(out connection, hypervisorConnectionName, address, loggingId);
        }
        
        /// <summary>
        /// Refreshes a connection.
        /// </summary>
        /// <param name="connection">Hypervisor connection information for the connection to refresh. The Uid must be supplied.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RefreshHypervisorConnectionForConnection(HypervisorConnection connection, System.Nullable<System.Guid> loggingId) {
            return Channel.RefreshHypervisorConnectionForConnection(connection, loggingId);
        }
        
        /// <summary>
        /// Gets all the associated XenServer addresses.
        /// </summary>
        /// <param name="addresses">A string array of addresses found.</param>
        /// <param name="connection">The connection to use to query for the XenServer addresses.</param>
        /// <param name="password">The password for the HypervisorConnnection.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetAllXenServerAddresses(out string[] addresses, HypervisorConnection connection, char[] password) {
            return Channel.GetAllXenServerAddresses(out addresses, connection, password);
        }
        
        /// <summary>
        /// Gets the list of Hypervisor plugins.
        /// </summary>
        /// <param name="hypervisorPlugins">The hypervisor plugins expressed in xml.</param>
        /// <param name="locale">The browser locale for display names.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorConnectionTypeFactories(out HypervisorPlugin[] hypervisorPlugins, string locale) {
            return Channel.GetHypervisorConnectionTypeFactories(out hypervisorPlugins, locale);
        }
        
        /// <summary>
        /// Gets the list of Hypervisor plugins.
        /// </summary>
        /// <param name="hypervisorPlugins">The hypervisor plugins expressed in xml.</param>
        /// <param name="locale">The browser locale for display names.</param>
        /// <param name="clientSupportedTypes">The types that this client version can work with.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorExtendedConnectionTypeFactories(out HypervisorPlugin[] hypervisorPlugins, string locale, string[] clientSupportedTypes) {
            return Channel.GetHypervisorExtendedConnectionTypeFactories(out hypervisorPlugins, locale, clientSupportedTypes);
        }
        
        /// <summary>
        /// Gets the configuration data for a item.
        /// </summary>
        /// <param name="configurationData">The hypervisor plugins expressed in xml.</param>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <param name="itemPath">The unique identifier for an item on the hypervisor.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetConfigurationDataForItem(out System.Collections.Generic.Dictionary<string, object> configurationData, HypervisorConnection connection, char[] password, string itemPath) {
            return Channel.GetConfigurationDataForItem(out configurationData, connection, password, itemPath);
        }
        
        /// <summary>
        /// Gets the configuration data for a item.
        /// </summary>
        /// <param name="configurationData">Contains the object that holds configuration data for a hypervisor item.</param>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <param name="itemPath">The unique identifier for an item on the hypervisor, as a HypervisorPath.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetConfigurationObjectForItem(out ItemConfigurationObject configurationData, HypervisorConnection connection, char[] password, string itemPath) {
            return Channel.GetConfigurationObjectForItem(out configurationData, connection, password, itemPath);
        }
        
        /// <summary>
        /// Gets the list of vm objects in the hypervisor.
        /// </summary>
        /// <param name="vmObjectList">The hypervisor objects expressed in xml.</param>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorVmObjectList(out HypervisorVMObject[] vmObjectList, HypervisorConnection connection, char[] password) {
            return Channel.GetHypervisorVmObjectList(out vmObjectList, connection, password);
        }
        
        /// <summary>
        /// Starts a snapshot operation against the VM.
        /// </summary>
        /// <param name="operationId">The identifier of the operation.</param>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="vmPath">The HypervisorPath of the target VM.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <param name="snapshotName">The name of the snapshot to be created in the direct VM's parent.</param>
        /// <param name="snapshotDescription">The description of the snapshot to create, if supported by the platform (this string is provided to be associated with the snapshot).</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewVMSnapshot(out System.Guid operationId, HypervisorConnection connection, string vmPath, char[] password, string snapshotName, string snapshotDescription, System.Nullable<System.Guid> loggingId) {
            return Channel.NewVMSnapshot(out operationId, connection, vmPath, password, snapshotName, snapshotDescription, loggingId);
        }
        
        /// <summary>
        /// Returns the current state of a snapshot operation.
        /// </summary>
        /// <param name="snapshotItem">The snapshot returned from the hypervisor plugin.</param>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="operationId">The identifier of the operation.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetSnapshotItem(out HypervisorObject snapshotItem, HypervisorConnection connection, System.Guid operationId, char[] password) {
            return Channel.GetSnapshotItem(out snapshotItem, connection, operationId, password);
        }
        
        /// <summary>
        /// Starts a powered-off VM.
        /// </summary>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="vmPath">The HypervisorPath of the target VM.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord StartVm(HypervisorConnection connection, string vmPath, char[] password) {
            return Channel.StartVm(connection, vmPath, password);
        }
        
        /// <summary>
        /// Stops a running VM.
        /// </summary>
        /// <param name="connection">The connection containing metadata on how to open a session with the hypervisor.</param>
        /// <param name="vmPath">The HypervisorPath of the target VM.</param>
        /// <param name="password">The password necessary for opening a session with the hypervisor.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord StopVm(HypervisorConnection connection, string vmPath, char[] password) {
            return Channel.StopVm(connection, vmPath, password);
        }
        
        /// <summary>
        /// Tests that the hosting unit name is unique.
        /// </summary>
        /// <param name="availability">Specifies which of the names are available.</param>
        /// <param name="names">The names of the hosting unit names to check.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord TestHostingUnitNameAvailable(out bool[] availability, string[] names) {
            return Channel.TestHostingUnitNameAvailable(out availability, names);
        }
        
        /// <summary>
        /// Tests that the hypervisor connection name is unique.
        /// </summary>
        /// <param name="availability">Specifies which of the names are available.</param>
        /// <param name="names">The names of the hypervisor connections to check.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord TestHypervisorConnectionNameAvailable(out bool[] availability, string[] names) {
            return Channel.TestHypervisorConnectionNameAvailable(out availability, names);
        }
        
        /// <summary>
        /// Gets the regions for AWS.
        /// </summary>
        /// <param name="regions">The hypervisor regions expressed with the connection as its parent.</param>
        /// <param name="hypervisorConnection">The hypervisor connection to retrieve the available regions from.</param>
        /// <param name="password">The password for the hypervisor connection, in case it is not yet saved.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord GetHypervisorConnectionRegions(out HypervisorRegion[] regions, HypervisorConnection hypervisorConnection, char[] password) {
            return Channel.GetHypervisorConnectionRegions(out regions, hypervisorConnection, password);
        }
        
        /// <summary>
        /// Updates the volume service configuration with the latest URI and package version.
        /// </summary>
        /// <param name="updatedConfiguration">The volume service configuration post-update</param>
        /// <param name="volumeServiceConfigurationName">The name of the volume service configuration to update.</param>
        /// <param name="connectionType">The type of hypervisor and the corresponding URI to fetch it from.</param>
        /// <param name="volumeWorkerPackageUri">The URI containing the workserv package versions listing.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetVolumeServiceConfigurationPackageUriByNameAndType(out VolumeServiceConfiguration updatedConfiguration, string volumeServiceConfigurationName, string connectionType, System.Uri volumeWorkerPackageUri) {
            return Channel.SetVolumeServiceConfigurationPackageUriByNameAndType(out updatedConfiguration, volumeServiceConfigurationName, connectionType, volumeWorkerPackageUri);
        }
        
        /// <summary>
        /// Set the volume service configuration template id for a region
        /// </summary>
        /// <param name="updatedConfiguration">The volume service configuration post-update</param>
        /// <param name="volumeServiceConfigurationName">The name of the volume service configuration to update.</param>
        /// <param name="connectionType">The type of hypervisor and the corresponding URI to fetch it from.</param>
        /// <param name="regionName">The region name to set template ids for</param>
        /// <param name="templateId">The template ids to set for the specified region</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetVolumeServiceConfigurationTemplateIdByNameAndType(out VolumeServiceConfiguration updatedConfiguration, string volumeServiceConfigurationName, string connectionType, string regionName, string templateId) {
            return Channel.SetVolumeServiceConfigurationTemplateIdByNameAndType(out updatedConfiguration, volumeServiceConfigurationName, connectionType, regionName, templateId);
        }
        
        /// <summary>
        /// Creates a new security group
        /// </summary>
        /// <param name="securityGroup">The new security group, if created</param>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="name">The name of the new security group</param>
        /// <param name="description">The description of the new security group</param>
        /// <param name="vpcId">The VPC ID for the security group. An empty value indicates to create a security group for the Default VPC</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord NewSecurityGroup(out HypervisorSecurityGroupObject securityGroup, HypervisorConnection hypervisorConnection, string name, string description, string vpcId, System.Nullable<System.Guid> loggingId) {
            return Channel.NewSecurityGroup(out securityGroup, hypervisorConnection, name, description, vpcId, loggingId);
        }
        
        /// <summary>
        /// Removes an existing security group
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="groupId">The id of the group to remove</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveSecurityGroup(HypervisorConnection hypervisorConnection, string groupId, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveSecurityGroup(hypervisorConnection, groupId, loggingId);
        }
        
        /// <summary>
        /// Adds an inbound security group rule
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="groupId">The id of the group to authorize the ingress for</param>
        /// <param name="rule">The rule to add</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AuthorizeSecurityGroupIngress(HypervisorConnection hypervisorConnection, string groupId, HypervisorSecurityGroupRule rule, System.Nullable<System.Guid> loggingId) {
            return Channel.AuthorizeSecurityGroupIngress(hypervisorConnection, groupId, rule, loggingId);
        }
        
        /// <summary>
        /// Adds an outbound security group rule
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="groupId">The id of the group to authorize the egress for</param>
        /// <param name="rule">The rule to add</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AuthorizeSecurityGroupEgress(HypervisorConnection hypervisorConnection, string groupId, HypervisorSecurityGroupRule rule, System.Nullable<System.Guid> loggingId) {
            return Channel.AuthorizeSecurityGroupEgress(hypervisorConnection, groupId, rule, loggingId);
        }
        
        /// <summary>
        /// Removes an inbound security group rule
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="groupId">The id of the group to remove the ingress rule from</param>
        /// <param name="rule">The rule to remove</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RevokeSecurityGroupIngress(HypervisorConnection hypervisorConnection, string groupId, HypervisorSecurityGroupRule rule, System.Nullable<System.Guid> loggingId) {
            return Channel.RevokeSecurityGroupIngress(hypervisorConnection, groupId, rule, loggingId);
        }
        
        /// <summary>
        /// Removes an outbound security group rule
        /// </summary>
        /// <param name="hypervisorConnection">Hypervisor connection information used to create the group</param>
        /// <param name="groupId">The id of the group to remove the egress rule from</param>
        /// <param name="rule">The rule to remove</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RevokeSecurityGroupEgress(HypervisorConnection hypervisorConnection, string groupId, HypervisorSecurityGroupRule rule, System.Nullable<System.Guid> loggingId) {
            return Channel.RevokeSecurityGroupEgress(hypervisorConnection, groupId, rule, loggingId);
        }
        
        /// <summary>
        /// Adds new scope(s) to HypervisorConnection(s).
        /// </summary>
        /// <param name="ids">The IDs of the HypervisorConnections to set the new scope(s) for.</param>
        /// <param name="names">The names of the HypervisorConnections to set the new scope(s) for.</param>
        /// <param name="scopes">The entries/list of new scope(s) to be added to the specified pool(s) or host(s).</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord AddHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes) {
            return Channel.AddHypervisorConnectionScope(ids, names, scopes);
        }
        
        /// <summary>
        /// Removes existing scope(s) on HypervisorConnection(s).
        /// </summary>
        /// <param name="ids">The IDs of the HypervisorConnections to remove the scope(s) from.</param>
        /// <param name="names">The names of the HypervisorConnections to remove the scope(s) from.</param>
        /// <param name="scopes">The entries/list of scope(s) to be removed for the specified pool(s) or host(s).</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveHypervisorConnectionScope(System.Guid[] ids, string[] names, string[] scopes) {
            return Channel.RemoveHypervisorConnectionScope(ids, names, scopes);
        }
        
        /// <summary>
        /// Sets the metadata for a given object type.
        /// </summary>
        /// <param name="results">The key, value pairs of the service responses to objects identified in @objectIds.</param>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag.</param>
        /// <param name="allowUpdate">Whether to replace an existing value if the provided key exists.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHypHostingUnitMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHypHostingUnitMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        /// <summary>
        /// Removes the metadata from a given object type.
        /// </summary>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveHypHostingUnitMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveHypHostingUnitMetadata(objectIds, objectName, properties, loggingId);
        }
        
        /// <summary>
        /// Sets the metadata for a given object type.
        /// </summary>
        /// <param name="results">The key, value pairs of the service responses to objects identified in @objectIds.</param>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag.</param>
        /// <param name="allowUpdate">Whether to replace an existing value if the provided key exists.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord SetHypHypervisorConnectionMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return Channel.SetHypHypervisorConnectionMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        /// <summary>
        /// Removes the metadata from a given object type.
        /// </summary>
        /// <param name="objectIds">The GUID of the DMC objects to set new metadata for.</param>
        /// <param name="objectName">The type of the DMC object.</param>
        /// <param name="properties">The key, value pairs of the metadata to set. Key is the name of metadata/property tag; value is the description of the metadata/property tag.</param>
        /// <param name="loggingId">The ID of the log context for this operation.  The ID will be generated if unspecified.</param>
        /// <returns>The result of the operation.</returns>
        public ReturnRecord RemoveHypHypervisorConnectionMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return Channel.RemoveHypHypervisorConnectionMetadata(objectIds, objectName, properties, loggingId);
        }
    }
}

#pragma warning restore 1591
