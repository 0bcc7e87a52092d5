namespace Obrotro.Dmc.Connector.Licensing.Wcf {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="Obrotro.Dmc.Connector.Licensing.Wcf.ISLSUnauthService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface ISLSUnauthService {
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(error), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="error")]
        [System.ServiceModel.OperationContractAttribute(Action="/ISLSUnauthService/ListServerInfo", ReplyAction="/ISLSUnauthService/ServerInfo")]
        ServerInfo GetLSInfo(ListServerInfo request);
    }
}
