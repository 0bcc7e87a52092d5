namespace Obrotro.MachineCreation.Sdk {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.MachineCreation.Sdk.IMachineCreationService")]
    public interface IMachineCreationService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICommonGetSdk/CommonGet", ReplyAction="http://tempuri.org/ICommonGetSdk/CommonGetResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.NewVmParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.PublishImageParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.VirtualMachineCreation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ServiceConfigurationData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.Service))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ServiceState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ScopeReference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ScopeReference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.TaskTerminatingError))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ReturnRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ReturnRecord[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ObjectReferenceCount[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ObjectReferenceCount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ReturnCode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ScriptTypes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ServiceStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.JobType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.DiskRecord[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.DiskRecord))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ScopedObject))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ScopedObjectType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.MachineCreationStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ProvisioningScheme))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.NetworkMap[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.NetworkMap))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.DiskImage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ProvisionedVirtualMachine))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.NewProvisioningSchemeState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ProvisionVMState))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ProvVMInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.VMStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ExceptionSurrogate[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ExceptionSurrogate))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ProvVMInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.VirtualMachineCreation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.Task))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.VMImage))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.NewProvisioningSchemeParameters))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Guid[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(bool[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.Metadata[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.Metadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ServiceInstance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.ServiceInstance))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Obrotro.MachineCreation.Sdk.WorkflowStatus))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, object>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, ExceptionSurrogate[]>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.DateTimeOffset))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Version))]
        Obrotro.MachineCreation.Sdk.ReturnRecord CommonGet(out int totalAvailableResultCount, out object[] records, string operationName, System.Collections.Generic.Dictionary<string, object> arguments, System.Collections.Generic.Dictionary<string, object> variables, string[] propertyList, int skip, int maximumResultCount, bool returnTotalAvailableResultCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScript", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBVersionChangeScriptResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetDBVersionChangeScript(out string script, out bool needsExclusive, out bool canUndo, string databaseName, System.Version targetVersion, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersions", ReplyAction="http://tempuri.org/IDataStoreSdk/GetPossibleDBVersionsResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetPossibleDBVersions(out System.Version[] versions, bool includeCurrent, bool includeUpgrades, bool includeDowngrades, bool includeUnreachable, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetSchemas", ReplyAction="http://tempuri.org/IDataStoreSdk/GetSchemasResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetSchemas(out string schema, string databaseName, string serviceGroupName, string scriptType, bool localDatabase, string sid, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/GetDBConnectionResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetDBConnection(out string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/SetDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/SetDBConnectionResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetDBConnection(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore, bool force, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/TestDBConnection", ReplyAction="http://tempuri.org/IDataStoreSdk/TestDBConnectionResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord TestDBConnection(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData, string connectionString, string dataStore);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapability", ReplyAction="http://tempuri.org/IDataStoreSdk/GetServiceAddedCapabilityResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceAddedCapability(out string[] capabilities);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceStatus(out Obrotro.MachineCreation.Sdk.ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/SetServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/SetServiceMetadataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetServiceMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/RemoveServiceMetadata", ReplyAction="http://tempuri.org/IManagementSdk/RemoveServiceMetadataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveServiceMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/SetTaskMetadata", ReplyAction="http://tempuri.org/IWorkflowSdk/SetTaskMetadataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetTaskMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/RemoveTaskMetadata", ReplyAction="http://tempuri.org/IWorkflowSdk/RemoveTaskMetadataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveTaskMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/GetWorkflowStatus", ReplyAction="http://tempuri.org/IWorkflowSdk/GetWorkflowStatusResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetWorkflowStatus(out bool isComplete, out bool wasSuccess, System.Guid task);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/StopWorkflow", ReplyAction="http://tempuri.org/IWorkflowSdk/StopWorkflowResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord StopWorkflow(System.Guid task, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/ClearWorkflow", ReplyAction="http://tempuri.org/IWorkflowSdk/ClearWorkflowResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord ClearWorkflow(System.Guid task, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkflowSdk/SwitchWorkflows", ReplyAction="http://tempuri.org/IWorkflowSdk/SwitchWorkflowsResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SwitchWorkflows(string host, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembership", ReplyAction="http://tempuri.org/IRegistrationSdk/ResetServiceGroupMembershipResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord ResetServiceGroupMembership(Obrotro.MachineCreation.Sdk.ServiceInstance[] configInterServiceInstance, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IRegistrationSdk/GetServiceInstances", ReplyAction="http://tempuri.org/IRegistrationSdk/GetServiceInstancesResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetServiceInstances(out Obrotro.MachineCreation.Sdk.ServiceInstance[] serviceInstances);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationDataSdk/SetServiceConfigurationData", ReplyAction="http://tempuri.org/IConfigurationDataSdk/SetServiceConfigurationDataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetServiceConfigurationData(out Obrotro.MachineCreation.Sdk.ServiceConfigurationData result, string name, string value, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigurationDataSdk/RemoveServiceConfigurationData", ReplyAction="http://tempuri.org/IConfigurationDataSdk/RemoveServiceConfigurationDataResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveServiceConfigurationData(string name, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/NewProvisioningScheme", ReplyAction="http://tempuri.org/IMachineCreationService/NewProvisioningSchemeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord NewProvisioningScheme(out System.Guid jobId, string name, int cpuCount, int memoryMB, string masterImageHostingUnitName, string masterImage, string identityPoolName, System.Guid identityPoolUid, string hostingUnitName, System.Guid hostingUnitUid, bool cleanOnBoot, char personalVDiskDriveLetter, int personalVDiskDriveSize, bool noImagePreparation, string[] scope, Obrotro.MachineCreation.Sdk.NetworkMap[] networkMaps, System.Collections.Generic.Dictionary<string, string> metadata, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/NewProvisioningSchemeParameterized", ReplyAction="http://tempuri.org/IMachineCreationService/NewProvisioningSchemeParameterizedResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord NewProvisioningSchemeParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.NewProvisioningSchemeParameters parameters, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/NewVm", ReplyAction="http://tempuri.org/IMachineCreationService/NewVmResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord NewVm(out System.Guid jobId, string provSchemeName, System.Guid provSchemeUid, string[] adAccount, bool fastBuild, Obrotro.MachineCreation.Sdk.NetworkMap[] networkMaps, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/NewVmParameterized", ReplyAction="http://tempuri.org/IMachineCreationService/NewVmParameterizedResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord NewVmParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.NewVmParameters parameters, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisioningScheme", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisioningSchemeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningScheme(string provisioningSchemeName, System.Guid provisioningSchemeUid, bool forgetVM, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/LockProvisionedVM", ReplyAction="http://tempuri.org/IMachineCreationService/LockProvisionedVMResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord LockProvisionedVM(string provSchemeName, System.Guid provSchemeUid, string[] vmId, string tag, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/UnlockProvisionedVM", ReplyAction="http://tempuri.org/IMachineCreationService/UnlockProvisionedVMResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord UnlockProvisionedVM(string provSchemeName, System.Guid provSchemeUid, string[] vmId, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/PublishImageByUid", ReplyAction="http://tempuri.org/IMachineCreationService/PublishImageByUidResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageByUid(out System.Guid jobId, System.Guid provSchemeUid, string masterImageHostingUnitName, string masterImage, bool doNotStoreOldImage, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/PublishImageByName", ReplyAction="http://tempuri.org/IMachineCreationService/PublishImageByNameResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageByName(out System.Guid jobId, string provSchemeName, string masterImageHostingUnitName, string masterImage, bool doNotStoreOldImage, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/PublishImageParameterized", ReplyAction="http://tempuri.org/IMachineCreationService/PublishImageParameterizedResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord PublishImageParameterized(out System.Guid jobId, Obrotro.MachineCreation.Sdk.PublishImageParameters parameters, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RenameProvisioningScheme", ReplyAction="http://tempuri.org/IMachineCreationService/RenameProvisioningSchemeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RenameProvisioningScheme(out Obrotro.MachineCreation.Sdk.ProvisioningScheme provisioningScheme, string provisioningSchemeName, System.Guid provisioningSchemeUid, string newProvisioningSchemeName, bool passThru, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/SetProvisioningScheme", ReplyAction="http://tempuri.org/IMachineCreationService/SetProvisioningSchemeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetProvisioningScheme(out Obrotro.MachineCreation.Sdk.ProvisioningScheme provisioningScheme, string provisioningSchemeName, System.Guid provisioningSchemeUid, int vmCpuCount, bool setVMCpuCount, int vmMemoryMB, bool setVMMemoryMB, System.Guid identityPoolUid, string identityPoolName, string serviceOffering, bool passThru, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveVMs", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveVMsResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveVMs(out System.Guid jobId, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] names, bool forget, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryByUid", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryByUid" +
            "Response")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryByUid(System.Guid provSchemeVMImageHistoryUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryBySchemeUid", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryBySchemeUid" +
            "Response")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryBySchemeUid(System.Guid provisioningSchemeUid, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryBySchemeName", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisionSchemeVMImageHistoryBySchemeName" +
            "Response")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisionSchemeVMImageHistoryBySchemeName(string provisioningSchemeName, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/AddProvisioningSchemeControllerAddressList", ReplyAction="http://tempuri.org/IMachineCreationService/AddProvisioningSchemeControllerAddressListResp" +
            "onse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord AddProvisioningSchemeControllerAddressList(out Obrotro.MachineCreation.Sdk.ProvisioningScheme after, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] addressList, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisioningSchemeControllerAddressLi" +
            "st", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisioningSchemeControllerAddressList" +
            "Response")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningSchemeControllerAddressList(out Obrotro.MachineCreation.Sdk.ReturnRecord[] results, out Obrotro.MachineCreation.Sdk.ProvisioningScheme after, string provisioningSchemeName, System.Guid provisioningSchemeUid, string[] addressList, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/UnlockProvisionScheme", ReplyAction="http://tempuri.org/IMachineCreationService/UnlockProvisionSchemeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord UnlockProvisionScheme(System.Guid provisioningSchemeUid, string provisioningSchemeName, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/TestProvisioningSchemeNameAvailable", ReplyAction="http://tempuri.org/IMachineCreationService/TestProvisioningSchemeNameAvailableResponse" +
            "")]
        Obrotro.MachineCreation.Sdk.ReturnRecord TestProvisioningSchemeNameAvailable(out bool[] availability, string[] names);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/GetObjectReferences", ReplyAction="http://tempuri.org/IMachineCreationService/GetObjectReferencesResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord GetObjectReferences(out Obrotro.MachineCreation.Sdk.ObjectReferenceCount[] references, System.Guid[] hostingUnits, System.Guid[] identityPools);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/AddProvisioningSchemeScope", ReplyAction="http://tempuri.org/IMachineCreationService/AddProvisioningSchemeScopeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord AddProvisioningSchemeScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvisioningSchemeScope", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvisioningSchemeScopeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvisioningSchemeScope(System.Guid[] ids, string[] names, string[] scopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/SetProvProvisioningSchemeMetadata", ReplyAction="http://tempuri.org/IMachineCreationService/SetProvProvisioningSchemeMetadataResponse" +
            "")]
        Obrotro.MachineCreation.Sdk.ReturnRecord SetProvProvisioningSchemeMetadata(out System.Collections.Generic.Dictionary<string, string> results, System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, bool allowUpdate, System.Nullable<System.Guid> loggingId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMachineCreationService/RemoveProvProvisioningSchemeMetadata", ReplyAction="http://tempuri.org/IMachineCreationService/RemoveProvProvisioningSchemeMetadataRes" +
            "ponse")]
        Obrotro.MachineCreation.Sdk.ReturnRecord RemoveProvProvisioningSchemeMetadata(System.Guid[] objectIds, string objectName, System.Collections.Generic.Dictionary<string, string> properties, System.Nullable<System.Guid> loggingId);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.MachineCreation.Sdk.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        Obrotro.MachineCreation.Sdk.ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        Obrotro.MachineCreation.Sdk.ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Obrotro.MachineCreation.Sdk.Service PublishService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishTask", ReplyAction="http://tempuri.org/IPublishTypes/PublishTaskResponse")]
        Obrotro.MachineCreation.Sdk.Task PublishTask();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScopedObject", ReplyAction="http://tempuri.org/IPublishTypes/PublishScopedObjectResponse")]
        Obrotro.MachineCreation.Sdk.ScopedObject PublishScopedObject();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        Obrotro.MachineCreation.Sdk.MachineCreationStatus PublishStatus();
    }
}

namespace Obrotro.MachineCreation.Sdk {
    
    
    /// <summary>
    /// Defines a set of possible Job Types.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="JobType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum JobType : int {
        
        /// <summary>
        /// All job types. This can be used to wildcard a job type selection when searching for or deleting jobs.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllJobTypes = 0,
        
        /// <summary>
        /// Creating a new Provisioning Scheme.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewProvisioningScheme = 1,
        
        /// <summary>
        /// Creating a new Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewVirtualMachine = 2,
        
        /// <summary>
        /// Provisioning a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisionVirtualMachine = 3,
        
        /// <summary>
        /// Publishing a new image of the master image.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublishImage = 4,
        
        /// <summary>
        /// Removing a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoveVirtualMachine = 5,
        
        /// <summary>
        /// Unregistering a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnregisterVirtualMachine = 6,
        
        /// <summary>
        /// Resetting the pending disk removal status of a VM.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetVMPendingDiskRemoval = 7,
        
        /// <summary>
        /// Clean up the disused master image vm.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisusedImageCleanUp = 8,
        
        /// <summary>
        /// Recreating a Virtual Machine.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMRecreation = 9,
    }
    
    /// <summary>
    /// Defines a data type to represent the status of a Machine Creation Service method call. Each Machine Creation Service method will return with status of success (SUCCESS) on return unless an error occurs.  These conditions should be handled in the client code and can be recognizable via the exception class thrown.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="MachineCreationStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum MachineCreationStatus : int {
        
        /// <summary>
        /// success
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 0,
        
        /// <summary>
        /// value not used, ensures that the enumerations exactly match up
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoNotUse = 38,
        
        /// <summary>
        /// job creation failed
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobCreationFailed = 39,
        
        /// <summary>
        /// v image path resolution failed
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterVMImagePathResolutionFailed = 40,
        
        /// <summary>
        /// v image path must specify hosting unit folder
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterVMImagePathMustSpecifyHostingUnitFolder = 41,
        
        /// <summary>
        /// provisioning scheme not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeNotFound = 42,
        
        /// <summary>
        /// provisioning scheme name already exists
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeNameAlreadyExists = 43,
        
        /// <summary>
        /// v m does not exist
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMDoesNotExist = 44,
        
        /// <summary>
        /// V m already locked
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMAlreadyLocked = 45,
        
        /// <summary>
        /// V m already unlocked
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMAlreadyUnlocked = 46,
        
        /// <summary>
        /// v m does not exist for provisioning scheme
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMDoesNotExistForProvisioningScheme = 47,
        
        /// <summary>
        /// v m tag does not match
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMTagDoesNotMatch = 48,
        
        /// <summary>
        /// illegal parameter
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IllegalParameter = 49,
        
        /// <summary>
        /// unable to remove provisioning scheme due to associated v m
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnableToRemoveProvisioningSchemeDueToAssociatedVM = 50,
        
        /// <summary>
        /// provisioning scheme v image history to delete not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeVMImageHistoryToDeleteNotFound = 51,
        
        /// <summary>
        /// controller address not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ControllerAddressNotFound = 52,
        
        /// <summary>
        /// task active
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskActive = 53,
        
        /// <summary>
        /// database missing capabilities
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DatabaseMissingCapabilities = 55,
        
        /// <summary>
        /// objects not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectsNotFound = 56,
        
        /// <summary>
        /// duplicate object exists
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateObjectExists = 57,
        
        /// <summary>
        /// object to update does not exist
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectToUpdateDoesNotExist = 58,
        
        /// <summary>
        /// object to delete does not exist
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ObjectToDeleteDoesNotExist = 59,
        
        /// <summary>
        /// foreign key object does not exist
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForeignKeyObjectDoesNotExist = 60,
        
        /// <summary>
        /// constraint violated
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConstraintViolated = 61,
        
        /// <summary>
        /// job not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobNotFound = 62,
        
        /// <summary>
        /// work flow host unavailable
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkflowHostUnavailable = 63,
        
        /// <summary>
        /// invalid v m state
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidVMState = 64,
        
        /// <summary>
        /// insufficient resources
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InsufficientResources = 65,
        
        /// <summary>
        /// hypervisor in maintenance mode
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorInMaintenanceMode = 66,
        
        /// <summary>
        /// network path resolution failed
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkPathResolutionFailed = 67,
        
        /// <summary>
        /// network path must specify hosting unit folder
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkPathMustSpecifyHostingUnitFolder = 68,
        
        /// <summary>
        /// service offering path resolution failed
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceOfferingPathResolutionFailed = 69,
        
        /// <summary>
        /// service offering path must specify hosting unit folder
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceOfferingPathMustSpecifyHostingUnitFolder = 70,
        
        /// <summary>
        /// security group path resolution failed
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityGroupPathResolutionFailed = 71,
        
        /// <summary>
        /// security group path must specify hosting unit folder
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityGroupPathMustSpecifyHostingUnitFolder = 72,
        
        /// <summary>
        /// vhd parameters must be supplied
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VhdParametersMustBeSupplied = 73,
        
        /// <summary>
        /// service does not support resetting administrator passwords
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceDoesNotSupportResettingAdministratorPasswords = 74,
        
        /// <summary>
        /// hosting unit not found
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitNotFound = 75,
    }
}
