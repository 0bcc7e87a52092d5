using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ReturnCode", Namespace="http://schemas.datacontract.org/2004/07/Obrotro.Fma.Sdk.ServiceCore")]
    public enum ReturnCode
    {
        [EnumMember]
        Success,
        
        [EnumMember]
        NoOp,
        
        [EnumMember]
        ExceptionThrown,
        
        [EnumMember]
        InvalidPortNumber,
        
        [EnumMember]
        InvalidAdminServer,
        
        [EnumMember]
        NoDBConnections,
        
        [EnumMember]
        NoDatabaseUpgradeAvailable,
        
        [EnumMember]
        DatabaseError,
        
        [EnumMember]
        DataStoreException,
        
        [EnumMember]
        DatabaseNotConfigured,
        
        [EnumMember]
        GetSchemasFailed,
        
        [EnumMember]
        InvalidDBConnectionString,
        
        [EnumMember]
        DatabaseConnectionDetailsAlreadyConfigured,
        
        [EnumMember]
        InvalidWorkflow,
        
        [EnumMember]
        InvalidWorkflowState,
        
        [EnumMember]
        NoSuitableServiceInstance,
        
        [EnumMember]
        IncompatibleServiceGroupUid,
        
        [EnumMember]
        InvalidPurgeAndAsynchronous,
        
        [EnumMember]
        JobPurgeFailed,
        
        [EnumMember]
        InvalidWorkflowHost,
        
        [EnumMember]
        OperationCanceled,
        
        [EnumMember]
        UnknownObject,
        
        [EnumMember]
        PartialData,
        
        [EnumMember]
        ActiveDirectoryAccountResolutionFailed,
        
        [EnumMember]
        CouldNotQueryDatabase,
        
        [EnumMember]
        CommunicationError,
        
        [EnumMember]
        InvalidParameterCombination,
        
        [EnumMember]
        InvalidFilter,
        
        [EnumMember]
        PermissionDenied,
        
        [EnumMember]
        AuthorizationError,
        
        [EnumMember]
        ScopeNotFound,
        
        [EnumMember]
        ConfigurationLoggingError,
        
        [EnumMember]
        DuplicateObject,
        
        [EnumMember]
        UnknownDataStore,
        
        [EnumMember]
        ObjectNotFound,
        
        [EnumMember]
        ControllerNameLookupFailed,
        
        [EnumMember]
        PartialDataDetail,
        
        [EnumMember]
        PartialDataReturned,
        
        [EnumMember]
        LargestReturnCode
    }
}
