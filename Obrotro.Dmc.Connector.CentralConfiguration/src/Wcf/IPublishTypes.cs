using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Obrotro.Dmc.Connector.CentralConfiguration.Wcf
{
    [ServiceContract(ConfigurationName="Obrotro.Dmc.Connector.CentralConfiguration.Wcf.IPublishTypes")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IPublishTypes
    {
        [OperationContract(Action="http://tempuri.org/IPublishTypes/PublishReturnCode", ReplyAction="http://tempuri.org/IPublishTypes/PublishReturnCodeResponse")]
        ReturnCode PublishReturnCode();
        
        [OperationContract(Action="http://tempuri.org/IPublishTypes/PublishScriptTypes", ReplyAction="http://tempuri.org/IPublishTypes/PublishScriptTypesResponse")]
        ScriptTypes PublishScriptTypes();
        
        [OperationContract(Action="http://tempuri.org/IPublishTypes/PublishService", ReplyAction="http://tempuri.org/IPublishTypes/PublishServiceResponse")]
        Service PublishService();
        
        [OperationContract(Action="http://tempuri.org/IPublishTypes/PublishStatus", ReplyAction="http://tempuri.org/IPublishTypes/PublishStatusResponse")]
        ConfigurationStatus PublishStatus();
    }
}
