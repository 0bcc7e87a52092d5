namespace Obrotro.MachineCreation.Sdk {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Tracks the state of the provisioning scheme creation request
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewProvisioningSchemeState", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.MachineCreation.Definitions")]
    public enum NewProvisioningSchemeState {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HostingUnitNotFound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VirtualMachineSnapshotNotFound = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LocatingResources = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConsolidatingMasterImage = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReplicatingConsolidatedImageToAllStorage = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StoringProvisioningScheme = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finished = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeAlreadyExists = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdentityPoolNotFound = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterVMImageIsNotPartOfProvisioningSchemeHostingUnit = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MasterVmImageIsNotASnapshot = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProvisioningSchemeNotFound = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TaskAlreadyRunningForProvisioningScheme = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidMasterVMConfiguration = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidMasterVMState = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InsufficientResources = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiskConsolidationFailed = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StorageNotFound = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HypervisorInMaintenanceMode = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConfigurationError = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PvdRequestedWhenNoStorageDefined = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoAvailableStorage = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToCreateImagePreparationVm = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToDeleteImagePreparationVm = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToDetachImagePreparationVmDisks = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToStartImagePreparationVm = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToReadDiskFromPreparationVm = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationInitialization = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationInitialPhase = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationCreatingPvdInventory = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationFinalization = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationFinalizationFailedCompletely = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationFinalizationFailed = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationOSRearmCountExceeded = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationOSRearmFailed = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationOfficeRearmCountExceeded = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImagePreparationOfficeRearmFailed = 38,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToUploadImagePreparationPhase2Disk = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToFinalizeImagePreparation = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MappedNetworkIsNotANetwork = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkIdDoesNotMatchHypervisor = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkNotPermitted = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NetworkNotFound = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PvdToolsNotPresent = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AWSNoDefaultVPC = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDiskContentTransferService = 47,
    }
}
