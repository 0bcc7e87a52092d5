using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using Obrotro.XenApp.Service;

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "IAccountTasks")]
public interface IAccountTasks
{
    [OperationContract(Action = "http://tempuri.org/IAccountTasks/GetAccount", ReplyAction = "http://tempuri.org/IAccountTasks/GetAccountResponse")]
    GetAccountResults GetAccount(GetAccountParams input);

    [OperationContract(Action = "http://tempuri.org/IAccountTasks/GetAccountAuthority", ReplyAction = "http://tempuri.org/IAccountTasks/GetAccountAuthorityResponse")]
    GetAccountAuthorityResults GetAccountAuthority(GetAccountAuthorityParams input);
}

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "IAdministratorTasks")]
public interface IAdministratorTasks
{
    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/GetAdministrator", ReplyAction = "http://tempuri.org/IAdministratorTasks/GetAdministratorResponse")]
    GetAdministratorResults GetAdministrator(GetAdministratorParams input);

    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/SetAdministrator", ReplyAction = "http://tempuri.org/IAdministratorTasks/SetAdministratorResponse")]
    TaskResults SetAdministrator(AdministratorTaskParams input);
    
    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/NewAdministrator", ReplyAction = "http://tempuri.org/IAdministratorTasks/NewAdministratorResponse")]
    TaskResults NewAdministrator(AdministratorTaskParams input);
    
    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/RemoveAdministrator", ReplyAction = "http://tempuri.org/IAdministratorTasks/RemoveAdministratorResponse")]
    TaskResults RemoveAdministrator(AdministratorTaskParams input);
    
    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/AddAdministratorPrivilege", ReplyAction = "http://tempuri.org/IAdministratorTasks/AddAdministratorPrivilegeResponse")]
    TaskResults AddAdministratorPrivilege(AdministratorPrivilegeParams input);
    
    [OperationContract(Action = "http://tempuri.org/IAdministratorTasks/RemoveAdministratorPrivilege", ReplyAction = "http://tempuri.org/IAdministratorTasks/RemoveAdministratorPrivilegeResponse")]
    TaskResults RemoveAdministratorPrivilege(AdministratorPrivilegeParams input);
}

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[ServiceContract(ConfigurationName = "IAppTasks")]
public interface IAppTasks
{
    [OperationContract(Action = "http://tempuri.org/IAppTasks/GetApp", ReplyAction = "http://tempuri.org/IAppTasks/GetAppResponse")]
    GetAppResults GetApp(GetAppParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/GetAppIcon", ReplyAction = "http://tempuri.org/IAppTasks/GetAppIconResponse")]
    GetAppIconResults GetAppIcon(GetAppParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/GetAppReport", ReplyAction = "http://tempuri.org/IAppTasks/GetAppReportResponse")]
    GetAppReportResults GetAppReport(GetAppParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/GetIcaFile", ReplyAction = "http://tempuri.org/IAppTasks/GetIcaFileResponse")]
    GetIcaFileResults GetIcaFile(GetIcaFileParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/SetApp", ReplyAction = "http://tempuri.org/IAppTasks/SetAppResponse")]
    TaskResults SetApp(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/DuplicateApp", ReplyAction = "http://tempuri.org/IAppTasks/DuplicateAppResponse")]
    TaskResults DuplicateApp(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/NewApp", ReplyAction = "http://tempuri.org/IAppTasks/NewAppResponse")]
    TaskResults NewApp(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/RemoveApp", ReplyAction = "http://tempuri.org/IAppTasks/RemoveAppResponse")]
    TaskResults RemoveApp(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/AddAppAccount", ReplyAction = "http://tempuri.org/IAppTasks/AddAppAccountResponse")]
    TaskResults AddAppAccount(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/RemoveAppAccount", ReplyAction = "http://tempuri.org/IAppTasks/RemoveAppAccountResponse")]
    TaskResults RemoveAppAccount(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/AddAppFileType", ReplyAction = "http://tempuri.org/IAppTasks/AddAppFileTypeResponse")]
    TaskResults AddAppFileType(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/RemoveAppFileType", ReplyAction = "http://tempuri.org/IAppTasks/RemoveAppFileTypeResponse")]
    TaskResults RemoveAppFileType(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/AddAppServer", ReplyAction = "http://tempuri.org/IAppTasks/AddAppServerResponse")]
    TaskResults AddAppServer(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/RemoveAppServer", ReplyAction = "http://tempuri.org/IAppTasks/RemoveAppServerResponse")]
    TaskResults RemoveAppServer(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/AddAppWorkerGroup", ReplyAction = "http://tempuri.org/IAppTasks/AddAppWorkerGroupResponse")]
    TaskResults AddAppWorkerGroup(AppTaskParams input);

    [OperationContract(Action = "http://tempuri.org/IAppTasks/RemoveAppWorkerGroup", ReplyAction = "http://tempuri.org/IAppTasks/RemoveAppWorkerGroupResponse")]
    TaskResults RemoveAppWorkerGroup(AppTaskParams input);
}
