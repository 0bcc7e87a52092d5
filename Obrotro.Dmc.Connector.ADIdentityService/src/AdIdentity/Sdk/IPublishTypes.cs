namespace Obrotro.AdIdentity.Sdk {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.AdIdentity.Sdk.IPublishTypes")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        Obrotro.AdIdentity.Sdk.ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        Obrotro.AdIdentity.Sdk.ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        Obrotro.AdIdentity.Sdk.AdIdentityStatus PublishStatus();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScopedObjectType", ReplyAction="http://tempuri.org/IPublishTypes/PublishScopedObjectTypeResponse")]
        Obrotro.AdIdentity.Sdk.ScopedObjectType PublishScopedObjectType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScopedType", ReplyAction="http://tempuri.org/IPublishTypes/PublishScopedTypeResponse")]
        Obrotro.AdIdentity.Sdk.ScopedObject PublishScopedType();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishAccountDetails", ReplyAction="http://tempuri.org/IPublishTypes/PublishAccountDetailsResponse")]
        Obrotro.AdIdentity.Sdk.AccountDetails PublishAccountDetails();
    }
}
