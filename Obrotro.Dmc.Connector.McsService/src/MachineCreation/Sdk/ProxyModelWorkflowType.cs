namespace Obrotro.MachineCreation.Sdk {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Return Codes for all Services
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReturnCode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ReturnCode {
        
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
    
    /// <summary>
    /// SDK Wrapper for Obrotro.MachineCreation.Definitions.ProvisionVMState
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProvisionVMState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public enum ProvisionVMState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocatingResources = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitNotFound = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeNotFound = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Provisioning = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityPoolNotFound = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskAlreadyRunningForProvisioningScheme = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finalizing = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finished = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FinishedWithErrors = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removing = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningServiceUnavailable = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorInMaintenanceMode = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAvailableStorage = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAvailableNetwork = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidSecurityGroup = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidServiceOffering = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MappedNetworkIsNotANetwork = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkIdDoesNotMatchHypervisor = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkNotPermitted = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkNotFound = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateLimitExceed = 23,
    }
    
    /// <summary>
    /// SDK Wrapper for Obrotro.MachineCreation.Definitions.VMStatus
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VMStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public enum VMStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CreatingVM = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningWithDisks = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToLocateHostingUnit = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToCreateVM = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ErrorLocatingDiskImage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToProvisionWithDisks = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToStopVM = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemovingDisks = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToRemoveDisks = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VirtualMachineIsLocked = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToDeleteVM = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VMDoesNotExist = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountNotTainted = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InsufficientResources = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityNotFound = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityNotFoundInPool = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityStateInvalid = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityLockFailed = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorInMaintenanceMode = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidHypervisorCredentials = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RateLimitExceed = 22,
    }
    
    /// <summary>
    /// Resource Referenes are used to link Job References to resources (such as ProvisioningSchemes)
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScopedObjectType", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.DataModel")]
    public enum ScopedObjectType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningScheme = 0,
    }
    
    /// <summary>
    /// Service State
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ServiceState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Off = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        On = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 2,
    }
    
    /// <summary>
    /// Service Status Definition
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Service")]
    public enum ServiceStatus {
        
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
    
    /// <summary>
    /// Script Types for ActionGroup and ActionItem Scripts
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScriptTypes", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ScriptTypes {
        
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
    
    /// <summary>
    /// Workflow Status
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowStatus", Namespace="http://schemas.datacontract.org/2004/07/System.Workflow.Runtime")]
    public enum WorkflowStatus {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Running = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Terminated = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 4,
    }
}
