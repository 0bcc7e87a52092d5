namespace Obrotro.Dmc.Connector.MonitoringService.Wcf {

    /// <summary>
    /// SDK contract of the monitoring service, with the operations the console calls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Obrotro.Dmc.Connector.MonitoringService.Wcf.IMonitor")]
    public interface IMonitor {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecondaryDataStoreSdk/GetDataStore", ReplyAction="http://tempuri.org/ISecondaryDataStoreSdk/GetDataStoreResponse")]
        ReturnRecord GetDataStore(out DataStoreConfiguration[] dataStores);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IManagementSdk/GetServiceStatus", ReplyAction="http://tempuri.org/IManagementSdk/GetServiceStatusResponse")]
        ReturnRecord GetServiceStatus(out ServiceStatus status, out System.Collections.Generic.Dictionary<string, string> errorData);
    }
}
