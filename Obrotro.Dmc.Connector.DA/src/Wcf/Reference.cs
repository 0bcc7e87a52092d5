#pragma warning disable 1591

namespace Obrotro.Dmc.Connector.DA.Wcf {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.DA.Wcf.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        Obrotro.Dmc.Connector.DA.Wcf.ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        Obrotro.Dmc.Connector.DA.Wcf.ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Obrotro.Dmc.Connector.DA.Wcf.Service PublishService();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        Obrotro.Dmc.Connector.DA.Wcf.DelegatedAdminStatus PublishStatus();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishValidationSizes", ReplyAction="http://tempuri.org/IPublishTypes/PublishValidationSizesResponse")]
        Obrotro.Dmc.Connector.DA.Wcf.SdkTypeSize PublishValidationSizes();
    }
    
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
    /// Maximum size/length for each delegated admin data model custom type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "SdkTypeSize", Namespace = "http://schemas.datacontract.org/2004/07/Obrotro.DelegatedAdmin.DataModel")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SdkTypeSize {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Name = 64,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Description = 256,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataKey = 64,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataValue = 1000
    }
    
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceStatus", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.Utilities.Serv" +
        "ice")]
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
}

#pragma warning restore 1591
