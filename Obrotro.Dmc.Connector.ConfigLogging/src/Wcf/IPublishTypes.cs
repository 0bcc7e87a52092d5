namespace Obrotro.Dmc.Connector.ConfigLogging.Wcf {
    using System.ServiceModel;
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.ConfigLogging.Wcf.IPublishTypes")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IPublishTypes {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ReturnCode PublishReturnCode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ScriptTypes PublishScriptTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Obrotro.Dmc.Connector.ConfigLogging.Wcf.ConfigurationLoggingStatus PublishService();
    }
}
