namespace Obrotro.Dmc.Connector.Licensing.Wcf {    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="Obrotro.Dmc.Connector.Licensing.Wcf.IWSLUnauthService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IWSLUnauthService {
        
        [System.ServiceModel.OperationContractAttribute(Action="/IWSLUnauthService/WSLGetAlertsRequest", ReplyAction="/IWSLUnauthService/WSLGetAlertsResult")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        WSLGetAlertsResult GetAlerts(WSLGetAlertsRequest request);
    }
}
