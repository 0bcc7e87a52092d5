namespace Obrotro.MachineCreation.Sdk {
    using System;
    using Obrotro.Dmc.Connector.McsService;
    
    
    /// <summary>
    /// Client of the machine creation service. Each operation passes straight through to the channel
    /// that ClientBase opens on first use; service faults and transport errors reach the caller as
    /// exceptions, and a faulted client must be replaced.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MachineCreationServiceClient : System.ServiceModel.ClientBase<IMachineCreationService>, IMachineCreationServiceMockable {
        
        /// <summary>
        /// Closes the client; a client that cannot be closed cleanly, for example a faulted one, is
        /// aborted instead.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if(disposing)
            {
                try
                {
                    ((System.ServiceModel.ICommunicationObject)(this)).Close();
                }
                catch
                {
                    this.Abort();
                }
            }
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount) {
            return base.Channel.CommonGet(out totalAvailableResultCount, out records, operationName, arguments, variables, propertyList, skip, maximumResultCount, returnTotalAvailableResultCount);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore) {
            return base.Channel.GetDBVersionChangeScript(out script, out needsExclusive, out canUndo, databaseName, targetVersion, dataStore);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore) {
            return base.Channel.GetPossibleDBVersions(out versions, includeCurrent, includeUpgrades, includeDowngrades, includeUnreachable, dataStore);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore) {
            return base.Channel.GetSchemas(out schema, databaseName, serviceGroupName, scriptType, localDatabase, sid, dataStore);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetDBConnection(out string connectionString, string dataStore) {
            return base.Channel.GetDBConnection(out connectionString, dataStore);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetDBConnection(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetDBConnection(out status, out errorData, connectionString, dataStore, force, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord TestDBConnection(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore) {
            return base.Channel.TestDBConnection(out status, out errorData, connectionString, dataStore);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceAddedCapability(out string[] capabilities) {
            return base.Channel.GetServiceAddedCapability(out capabilities);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceStatus(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData) {
            return base.Channel.GetServiceStatus(out status, out errorData);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetServiceMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveServiceMetadata(objectIds, objectName, properties, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetTaskMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetTaskMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveTaskMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveTaskMetadata(objectIds, objectName, properties, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetWorkflowStatus(out bool isComplete, out bool wasSuccess, System.Guid task) {
            return base.Channel.GetWorkflowStatus(out isComplete, out wasSuccess, task);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord StopWorkflow(System.Guid task, System.Nullable<System.Guid> loggingId) {
            return base.Channel.StopWorkflow(task, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord ClearWorkflow(System.Guid task, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ClearWorkflow(task, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SwitchWorkflows(string host, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SwitchWorkflows(host, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord ResetServiceGroupMembership(Obrotro.MachineCreation.Sdk.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId) {
            return base.Channel.ResetServiceGroupMembership(configInterServiceInstance, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceInstances(out Obrotro.MachineCreation.Sdk.ServiceInstance[] serviceInstances) {
            return base.Channel.GetServiceInstances(out serviceInstances);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetServiceConfigurationData(out Obrotro.MachineCreation.Sdk.ServiceConfigurationData result, string name, string value, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetServiceConfigurationData(out result, name, value, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveServiceConfigurationData(string name, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveServiceConfigurationData(name, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord NewProvisioningScheme(out System.Guid jobId, string name, int cpuCount, int memoryMB, string masterImageHostingUnitName, string masterImage, string identityPoolName, System.Guid identityPoolUid, string hostingUnitName, System.Guid hostingUnitUid, bool cleanOnBoot, char personalVDiskDriveLetter, int personalVDiskDriveSize, bool noImagePreparation, string[] scope, Obrotro.MachineCreation.Sdk.NetworkMap[] networkMaps, System.Collections.Generic.Dictionary<string, string> metadata, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewProvisioningScheme(out jobId, name, cpuCount, memoryMB, masterImageHostingUnitName, masterImage, identityPoolName, identityPoolUid, hostingUnitName, hostingUnitUid, cleanOnBoot, personalVDiskDriveLetter, personalVDiskDriveSize, noImagePreparation, scope, networkMaps, metadata, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord NewProvisioningSchemeParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.NewProvisioningSchemeParameters parameters, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewProvisioningSchemeParameterized(out jobId, parameters, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord NewVm(out System.Guid jobId, string provSchemeName, System.Guid provSchemeUid, string[] adAccount, bool fastBuild, Obrotro.MachineCreation.Sdk.NetworkMap[] networkMaps, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewVm(out jobId, provSchemeName, provSchemeUid, adAccount, fastBuild, networkMaps, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord NewVmParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.NewVmParameters parameters, System.Nullable<System.Guid> loggingId) {
            return base.Channel.NewVmParameterized(out jobId, parameters, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningScheme(string provisioningSchemeName, System.Guid provisioningSchemeUid, bool forgetVM, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvisioningScheme(provisioningSchemeName, provisioningSchemeUid, forgetVM, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord LockProvisionedVM(string provSchemeName, System.Guid provSchemeUid, string[] vmId, string tag, System.Nullable<System.Guid> loggingId) {
            return base.Channel.LockProvisionedVM(provSchemeName, provSchemeUid, vmId, tag, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord UnlockProvisionedVM(string provSchemeName, System.Guid provSchemeUid, string[] vmId, System.Nullable<System.Guid> loggingId) {
            return base.Channel.UnlockProvisionedVM(provSchemeName, provSchemeUid, vmId, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageByUid(out System.Guid jobId, System.Guid provSchemeUid, string masterImageHostingUnitName, string masterImage, bool doNotStoreOldImage, System.Nullable<System.Guid> loggingId) {
            return base.Channel.PublishImageByUid(out jobId, provSchemeUid, masterImageHostingUnitName, masterImage, doNotStoreOldImage, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageByName(out System.Guid jobId, string provSchemeName, string masterImageHostingUnitName, string masterImage, bool doNotStoreOldImage, System.Nullable<System.Guid> loggingId) {
            return base.Channel.PublishImageByName(out jobId, provSchemeName, masterImageHostingUnitName, masterImage, doNotStoreOldImage, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.PublishImageParameters parameters, System.Nullable<System.Guid> loggingId) {
            return base.Channel.PublishImageParameterized(out jobId, parameters, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RenameProvisioningScheme(out Obrotro.MachineCreation.Sdk.ProvisioningScheme provisioningScheme, string provisioningSchemeName, System.Guid provisioningSchemeUid, string newProvisioningSchemeName, bool passThru, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RenameProvisioningScheme(out provisioningScheme, provisioningSchemeName, provisioningSchemeUid, newProvisioningSchemeName, passThru, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetProvisioningScheme(out Obrotro.MachineCreation.Sdk.ProvisioningScheme provisioningScheme, string provisioningSchemeName, System.Guid provisioningSchemeUid, int vmCpuCount, bool setVMCpuCount, int vmMemoryMB, bool setVMMemoryMB, System.Guid identityPoolUid, string identityPoolName, string serviceOffering, bool passThru, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetProvisioningScheme(out provisioningScheme, provisioningSchemeName, provisioningSchemeUid, vmCpuCount, setVMCpuCount, vmMemoryMB, setVMMemoryMB, identityPoolUid, identityPoolName, serviceOffering, passThru, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveVMs(out System.Guid jobId, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] names, bool forget, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveVMs(out jobId, provisioningSchemeName, provisioningSchemeUid, names, forget, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryByUid(System.Guid provSchemeVMImageHistoryUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvisionSchemeVMImageHistoryByUid(provSchemeVMImageHistoryUid, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryBySchemeUid(System.Guid provisioningSchemeUid, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvisionSchemeVMImageHistoryBySchemeUid(provisioningSchemeUid, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryBySchemeName(string provisioningSchemeName, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvisionSchemeVMImageHistoryBySchemeName(provisioningSchemeName, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord AddProvisioningSchemeControllerAddressList(out Obrotro.MachineCreation.Sdk.ProvisioningScheme after, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] addressList, System.Nullable<System.Guid> loggingId) {
            return base.Channel.AddProvisioningSchemeControllerAddressList(out after, provisioningSchemeName, provisioningSchemeUid, addressList, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningSchemeControllerAddressList(out Obrotro.MachineCreation.Sdk.ReturnRecord[] results, out Obrotro.MachineCreation.Sdk.ProvisioningScheme after, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] addressList, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvisioningSchemeControllerAddressList(out results, out after, provisioningSchemeName, provisioningSchemeUid, addressList, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord UnlockProvisionScheme(System.Guid provisioningSchemeUid, string provisioningSchemeName, System.Nullable<System.Guid> loggingId) {
            return base.Channel.UnlockProvisionScheme(provisioningSchemeUid, provisioningSchemeName, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord TestProvisioningSchemeNameAvailable(out bool[] availability, string[] names) {
            return base.Channel.TestProvisioningSchemeNameAvailable(out availability, names);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord GetObjectReferences(out Obrotro.MachineCreation.Sdk.ObjectReferenceCount[] references, System.Guid[] hostingUnits, System.Guid[] identityPools) {
            return base.Channel.GetObjectReferences(out references, hostingUnits, identityPools);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord AddProvisioningSchemeScope(System.Guid[] ids, string[] names, string[] scopes) {
            return base.Channel.AddProvisioningSchemeScope(ids, names, scopes);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningSchemeScope(System.Guid[] ids, string[] names, string[] scopes) {
            return base.Channel.RemoveProvisioningSchemeScope(ids, names, scopes);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord SetProvProvisioningSchemeMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId) {
            return base.Channel.SetProvProvisioningSchemeMetadata(out results, objectIds, objectName, properties, allowUpdate, loggingId);
        }
        
        public Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvProvisioningSchemeMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId) {
            return base.Channel.RemoveProvProvisioningSchemeMetadata(objectIds, objectName, properties, loggingId);
        }
    }
}
