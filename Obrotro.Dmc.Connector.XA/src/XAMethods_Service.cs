using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IConfigLogTasks")]
public interface IConfigLogTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigLogTasks/GetConfigurationLog", ReplyAction="http://tempuri.org/IConfigLogTasks/GetConfigurationLogResponse")]
    Obrotro.XenApp.Service.GetConfigurationLogResults GetConfigurationLog(Obrotro.XenApp.Service.GetConfigurationLogParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigLogTasks/SetConfigurationLog", ReplyAction="http://tempuri.org/IConfigLogTasks/SetConfigurationLogResponse")]
    Obrotro.XenApp.Service.TaskResults SetConfigurationLog(Obrotro.XenApp.Service.SetConfigurationLogParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigLogTasks/TestConfigurationLog", ReplyAction="http://tempuri.org/IConfigLogTasks/TestConfigurationLogResponse")]
    Obrotro.XenApp.Service.TaskResults TestConfigurationLog(Obrotro.XenApp.Service.ConfigurationLogTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IConfigLogTasks/ClearConfigurationLog", ReplyAction="http://tempuri.org/IConfigLogTasks/ClearConfigurationLogResponse")]
    Obrotro.XenApp.Service.TaskResults ClearConfigurationLog(Obrotro.XenApp.Service.ConfigurationLogTaskParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IFarmTasks")]
public interface IFarmTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFarmTasks/GetFarm", ReplyAction="http://tempuri.org/IFarmTasks/GetFarmResponse")]
    Obrotro.XenApp.Service.GetFarmResults GetFarm(Obrotro.XenApp.Service.GetFarmParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IFileTypeTasks")]
public interface IFileTypeTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileTypeTasks/GetFileType", ReplyAction="http://tempuri.org/IFileTypeTasks/GetFileTypeResponse")]
    Obrotro.XenApp.Service.GetFileTypeResults GetFileType(Obrotro.XenApp.Service.GetFileTypeParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileTypeTasks/UpdateFileType", ReplyAction="http://tempuri.org/IFileTypeTasks/UpdateFileTypeResponse")]
    Obrotro.XenApp.Service.TaskResults UpdateFileType(Obrotro.XenApp.Service.UpdateFileTypeParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IFolderTasks")]
public interface IFolderTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/GetFolder", ReplyAction="http://tempuri.org/IFolderTasks/GetFolderResponse")]
    Obrotro.XenApp.Service.GetFolderResults GetFolder(Obrotro.XenApp.Service.GetFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/RemoveFolder", ReplyAction="http://tempuri.org/IFolderTasks/RemoveFolderResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveFolder(Obrotro.XenApp.Service.FolderItemParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/MoveFolder", ReplyAction="http://tempuri.org/IFolderTasks/MoveFolderResponse")]
    Obrotro.XenApp.Service.TaskResults MoveFolder(Obrotro.XenApp.Service.MoveFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/NewFolder", ReplyAction="http://tempuri.org/IFolderTasks/NewFolderResponse")]
    Obrotro.XenApp.Service.TaskResults NewFolder(Obrotro.XenApp.Service.NewFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/CopyFolder", ReplyAction="http://tempuri.org/IFolderTasks/CopyFolderResponse")]
    Obrotro.XenApp.Service.TaskResults CopyFolder(Obrotro.XenApp.Service.CopyFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/RenameFolder", ReplyAction="http://tempuri.org/IFolderTasks/RenameFolderResponse")]
    Obrotro.XenApp.Service.TaskResults RenameFolder(Obrotro.XenApp.Service.RenameFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/MoveApp", ReplyAction="http://tempuri.org/IFolderTasks/MoveAppResponse")]
    Obrotro.XenApp.Service.TaskResults MoveApp(Obrotro.XenApp.Service.MoveFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/MoveServer", ReplyAction="http://tempuri.org/IFolderTasks/MoveServerResponse")]
    Obrotro.XenApp.Service.TaskResults MoveServer(Obrotro.XenApp.Service.MoveFolderParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFolderTasks/MoveWorkerGroup", ReplyAction="http://tempuri.org/IFolderTasks/MoveWorkerGroupResponse")]
    Obrotro.XenApp.Service.TaskResults MoveWorkerGroup(Obrotro.XenApp.Service.MoveFolderParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ILoadEvaluatorTasks")]
public interface ILoadEvaluatorTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/GetLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/GetLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.GetLoadEvaluatorResults GetLoadEvaluator(Obrotro.XenApp.Service.GetLoadEvaluatorParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/SetLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/SetLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.TaskResults SetLoadEvaluator(Obrotro.XenApp.Service.LoadEvaluatorTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/NewLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/NewLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.TaskResults NewLoadEvaluator(Obrotro.XenApp.Service.LoadEvaluatorTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/RemoveLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/RemoveLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveLoadEvaluator(Obrotro.XenApp.Service.LoadEvaluatorTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/AttachLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/AttachLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.TaskResults AttachLoadEvaluator(Obrotro.XenApp.Service.AttachLoadEvaluatorParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILoadEvaluatorTasks/DuplicateLoadEvaluator", ReplyAction="http://tempuri.org/ILoadEvaluatorTasks/DuplicateLoadEvaluatorResponse")]
    Obrotro.XenApp.Service.TaskResults DuplicateLoadEvaluator(Obrotro.XenApp.Service.LoadEvaluatorTaskParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IPolicyTasks")]
public interface IPolicyTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/GetPolicy", ReplyAction="http://tempuri.org/IPolicyTasks/GetPolicyResponse")]
    Obrotro.XenApp.Service.GetPolicyResults GetPolicy(Obrotro.XenApp.Service.GetPolicyParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/RemovePolicy", ReplyAction="http://tempuri.org/IPolicyTasks/RemovePolicyResponse")]
    Obrotro.XenApp.Service.TaskResults RemovePolicy(Obrotro.XenApp.Service.PolicyTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/NewPolicy", ReplyAction="http://tempuri.org/IPolicyTasks/NewPolicyResponse")]
    Obrotro.XenApp.Service.TaskResults NewPolicy(Obrotro.XenApp.Service.PolicyTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/SetPolicy", ReplyAction="http://tempuri.org/IPolicyTasks/SetPolicyResponse")]
    Obrotro.XenApp.Service.TaskResults SetPolicy(Obrotro.XenApp.Service.PolicyTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/GetPolicyFilter", ReplyAction="http://tempuri.org/IPolicyTasks/GetPolicyFilterResponse")]
    Obrotro.XenApp.Service.GetPolicyFilterResults GetPolicyFilter(Obrotro.XenApp.Service.PolicyFilterTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/SetPolicyFilter", ReplyAction="http://tempuri.org/IPolicyTasks/SetPolicyFilterResponse")]
    Obrotro.XenApp.Service.TaskResults SetPolicyFilter(Obrotro.XenApp.Service.PolicyFilterTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/GetPolicyConfiguration", ReplyAction="http://tempuri.org/IPolicyTasks/GetPolicyConfigurationResponse")]
    Obrotro.XenApp.Service.GetPolicyConfigurationResults GetPolicyConfiguration(Obrotro.XenApp.Service.PolicyConfigurationTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/SetPolicyConfiguration", ReplyAction="http://tempuri.org/IPolicyTasks/SetPolicyConfigurationResponse")]
    Obrotro.XenApp.Service.TaskResults SetPolicyConfiguration(Obrotro.XenApp.Service.PolicyConfigurationTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/SearchPolicy", ReplyAction="http://tempuri.org/IPolicyTasks/SearchPolicyResponse")]
    Obrotro.XenApp.Service.SearchPolicyResults SearchPolicy(Obrotro.XenApp.Service.SearchPolicyParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/GetResultantPolicy", ReplyAction="http://tempuri.org/IPolicyTasks/GetResultantPolicyResponse")]
    Obrotro.XenApp.Service.GetPolicyConfigurationResults GetResultantPolicy(Obrotro.XenApp.Service.GetPolicyParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPolicyTasks/DuplicatePolicy", ReplyAction="http://tempuri.org/IPolicyTasks/DuplicatePolicyResponse")]
    Obrotro.XenApp.Service.TaskResults DuplicatePolicy(Obrotro.XenApp.Service.PolicyTaskParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IPrinterTasks")]
public interface IPrinterTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/UpdatePrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/UpdatePrinterDriverResponse")]
    Obrotro.XenApp.Service.TaskResults UpdatePrinterDriver(Obrotro.XenApp.Service.UpdatePrintServerParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/GetPrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/GetPrinterDriverResponse")]
    Obrotro.XenApp.Service.GetPrinterDriverResults GetPrinterDriver(Obrotro.XenApp.Service.GetPrinterDriverParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/GetAutoReplicatedPrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/GetAutoReplicatedPrinterDriverResponse")]
    Obrotro.XenApp.Service.GetAutoReplicatedPrinterDriverResults GetAutoReplicatedPrinterDriver(Obrotro.XenApp.Service.GetAutoReplicatedPrinterDriverParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/NewAutoReplicatedPrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/NewAutoReplicatedPrinterDriverResponse")]
    Obrotro.XenApp.Service.TaskResults NewAutoReplicatedPrinterDriver(Obrotro.XenApp.Service.NewAutoReplicatedPrinterDriverParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/RemoveAutoReplicatedPrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/RemoveAutoReplicatedPrinterDriverResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveAutoReplicatedPrinterDriver(Obrotro.XenApp.Service.GetAutoReplicatedPrinterDriverParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPrinterTasks/ReplicatePrinterDriver", ReplyAction="http://tempuri.org/IPrinterTasks/ReplicatePrinterDriverResponse")]
    Obrotro.XenApp.Service.TaskResults ReplicatePrinterDriver(Obrotro.XenApp.Service.ReplicatePrinterDriverParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IServerTasks")]
public interface IServerTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/GetServer", ReplyAction="http://tempuri.org/IServerTasks/GetServerResponse")]
    Obrotro.XenApp.Service.GetServerResults GetServer(Obrotro.XenApp.Service.GetServerParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/SetServer", ReplyAction="http://tempuri.org/IServerTasks/SetServerResponse")]
    Obrotro.XenApp.Service.TaskResults SetServer(Obrotro.XenApp.Service.ServerTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/RemoveServer", ReplyAction="http://tempuri.org/IServerTasks/RemoveServerResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveServer(Obrotro.XenApp.Service.ServerTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/GetServerLoad", ReplyAction="http://tempuri.org/IServerTasks/GetServerLoadResponse")]
    Obrotro.XenApp.Service.GetServerLoadResults GetServerLoad(Obrotro.XenApp.Service.ServerTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/GetMemoryOptimization", ReplyAction="http://tempuri.org/IServerTasks/GetMemoryOptimizationResponse")]
    Obrotro.XenApp.Service.GetMemoryOptimizationResults GetMemoryOptimization(Obrotro.XenApp.Service.ServerTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServerTasks/GetServerHotfix", ReplyAction="http://tempuri.org/IServerTasks/GetServerHotfixResponse")]
    Obrotro.XenApp.Service.GetServerHotfixResults GetServerHotfix(Obrotro.XenApp.Service.ServerTaskParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ISessionTasks")]
public interface ISessionTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/GetSession", ReplyAction="http://tempuri.org/ISessionTasks/GetSessionResponse")]
    Obrotro.XenApp.Service.GetSessionResults GetSession(Obrotro.XenApp.Service.GetSessionParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/ConnectSession", ReplyAction="http://tempuri.org/ISessionTasks/ConnectSessionResponse")]
    Obrotro.XenApp.Service.TaskResults ConnectSession(Obrotro.XenApp.Service.ConnectSessionParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/DisconnectSession", ReplyAction="http://tempuri.org/ISessionTasks/DisconnectSessionResponse")]
    Obrotro.XenApp.Service.TaskResults DisconnectSession(Obrotro.XenApp.Service.SessionTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/StopSession", ReplyAction="http://tempuri.org/ISessionTasks/StopSessionResponse")]
    Obrotro.XenApp.Service.TaskResults StopSession(Obrotro.XenApp.Service.SessionTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/SendSessionMessage", ReplyAction="http://tempuri.org/ISessionTasks/SendSessionMessageResponse")]
    Obrotro.XenApp.Service.TaskResults SendSessionMessage(Obrotro.XenApp.Service.SendSessionMessageParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/GetClientModule", ReplyAction="http://tempuri.org/ISessionTasks/GetClientModuleResponse")]
    Obrotro.XenApp.Service.GetClientModuleResults GetClientModule(Obrotro.XenApp.Service.GetClientModuleParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/GetSessionProcess", ReplyAction="http://tempuri.org/ISessionTasks/GetSessionProcessResponse")]
    Obrotro.XenApp.Service.GetSessionProcessResults GetSessionProcess(Obrotro.XenApp.Service.GetSessionProcessParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/StopSessionProcess", ReplyAction="http://tempuri.org/ISessionTasks/StopSessionProcessResponse")]
    Obrotro.XenApp.Service.TaskResults StopSessionProcess(Obrotro.XenApp.Service.StopSessionProcessParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/GetSessionProfile", ReplyAction="http://tempuri.org/ISessionTasks/GetSessionProfileResponse")]
    Obrotro.XenApp.Service.GetSessionProfileResults GetSessionProfile(Obrotro.XenApp.Service.GetSessionProfileParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISessionTasks/GetSessionPrinter", ReplyAction="http://tempuri.org/ISessionTasks/GetSessionPrinterResponse")]
    Obrotro.XenApp.Service.GetSessionPrinterResults GetSessionPrinter(Obrotro.XenApp.Service.GetSessionPrinterParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IStreamingTasks")]
public interface IStreamingTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStreamingTasks/GetStreamingSession", ReplyAction="http://tempuri.org/IStreamingTasks/GetStreamingSessionResponse")]
    Obrotro.XenApp.Service.GetStreamingSessionResults GetStreamingSession(Obrotro.XenApp.Service.GetStreamingSessionParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IWorkerGroupTasks")]
public interface IWorkerGroupTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/GetWorkerGroup", ReplyAction="http://tempuri.org/IWorkerGroupTasks/GetWorkerGroupResponse")]
    Obrotro.XenApp.Service.GetWorkerGroupResults GetWorkerGroup(Obrotro.XenApp.Service.GetWorkerGroupParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/SetWorkerGroup", ReplyAction="http://tempuri.org/IWorkerGroupTasks/SetWorkerGroupResponse")]
    Obrotro.XenApp.Service.TaskResults SetWorkerGroup(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/NewWorkerGroup", ReplyAction="http://tempuri.org/IWorkerGroupTasks/NewWorkerGroupResponse")]
    Obrotro.XenApp.Service.TaskResults NewWorkerGroup(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/RemoveWorkerGroup", ReplyAction="http://tempuri.org/IWorkerGroupTasks/RemoveWorkerGroupResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveWorkerGroup(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/DuplicateWorkerGroup", ReplyAction="http://tempuri.org/IWorkerGroupTasks/DuplicateWorkerGroupResponse")]
    Obrotro.XenApp.Service.TaskResults DuplicateWorkerGroup(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/AddWorkerGroupServer", ReplyAction="http://tempuri.org/IWorkerGroupTasks/AddWorkerGroupServerResponse")]
    Obrotro.XenApp.Service.TaskResults AddWorkerGroupServer(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/RemoveWorkerGroupServer", ReplyAction="http://tempuri.org/IWorkerGroupTasks/RemoveWorkerGroupServerResponse")]
    Obrotro.XenApp.Service.TaskResults RemoveWorkerGroupServer(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWorkerGroupTasks/GetWorkerGroupServer", ReplyAction="http://tempuri.org/IWorkerGroupTasks/GetWorkerGroupServerResponse")]
    Obrotro.XenApp.Service.GetWorkerGroupServerResults GetWorkerGroupServer(Obrotro.XenApp.Service.WorkerGroupTaskParams input);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IZoneTasks")]
public interface IZoneTasks
{
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZoneTasks/GetZone", ReplyAction="http://tempuri.org/IZoneTasks/GetZoneResponse")]
    Obrotro.XenApp.Service.GetZoneResults GetZone(Obrotro.XenApp.Service.GetZoneParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZoneTasks/SetServerZone", ReplyAction="http://tempuri.org/IZoneTasks/SetServerZoneResponse")]
    Obrotro.XenApp.Service.TaskResults SetServerZone(Obrotro.XenApp.Service.SetServerZoneParams input);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZoneTasks/GetZoneHosts", ReplyAction="http://tempuri.org/IZoneTasks/GetZoneHostsResponse")]
    Obrotro.XenApp.Service.GetZoneHostResults GetZoneHosts(Obrotro.XenApp.Service.GetZoneParams input);
}
