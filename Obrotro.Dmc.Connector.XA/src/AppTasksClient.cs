using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector;
using Obrotro.XenApp.Service;

[GeneratedCode("System.ServiceModel", "3.0.0.0")]
[DebuggerStepThrough]
public class AppTasksClient : ClientBase<IAppTasks>, ICustomBindingWcfClient, IAppTasksMockable, IAppTasks
{
    public AppTasksClient()
    {
    }

    public AppTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public AppTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AppTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AppTasksClient(Binding binding, EndpointAddress remoteAddress)
        : base(binding, remoteAddress)
    {
    }

    /// <summary>
    /// Address
    /// </summary>
    public string Address
    {
        get { return this.Endpoint.Address.ToString(); }
        set { this.Endpoint.Address = new EndpointAddress(value); }
    }


    /// <summary>
    /// Binding.
    /// </summary>
    public Binding Binding
    {
        get { return this.Endpoint.Binding; }
        set { this.Endpoint.Binding = value; }
    }

    /// <summary>
    /// Client impersonation level that should be used.
    /// </summary>
    public System.Security.Principal.TokenImpersonationLevel AllowedImpersonationLevel
    {
        get { return this.ClientCredentials.Windows.AllowedImpersonationLevel; }
        set { this.ClientCredentials.Windows.AllowedImpersonationLevel = value; }
    }

    //App

    public GetAppResults GetApp(GetAppParams input)
    {
        return Channel.GetApp(input);
    }

    public GetAppIconResults GetAppIcon(GetAppParams input)
    {
        return Channel.GetAppIcon(input);
    }

    public GetAppReportResults GetAppReport(GetAppParams input)
    {
        return Channel.GetAppReport(input);
    }

    public TaskResults RemoveApp(AppTaskParams input)
    {
        return Channel.RemoveApp(input);
    }

    public TaskResults SetApp(AppTaskParams input)
    {
        return Channel.SetApp(input);
    }

    public TaskResults NewApp(AppTaskParams input)
    {
        return Channel.NewApp(input);
    }

    public TaskResults AddAppAccount(AppTaskParams input)
    {
        return Channel.AddAppAccount(input);
    }

    public TaskResults RemoveAppAccount(AppTaskParams input)
    {
        return Channel.RemoveAppAccount(input);
    }

    public TaskResults AddAppFileType(AppTaskParams input)
    {
        return Channel.AddAppFileType(input);
    }

    public TaskResults RemoveAppFileType(AppTaskParams input)
    {
        return Channel.RemoveAppFileType(input);
    }

    public TaskResults AddAppServer(AppTaskParams input)
    {
        return Channel.AddAppServer(input);
    }

    public TaskResults RemoveAppServer(AppTaskParams input)
    {
        return Channel.RemoveAppServer(input);
    }

    public TaskResults DuplicateApp(AppTaskParams input)
    {
        return Channel.DuplicateApp(input);
    }

    public GetIcaFileResults GetIcaFile(GetIcaFileParams input)
    {
        return Channel.GetIcaFile(input);
    }

    public TaskResults AddAppWorkerGroup(AppTaskParams input)
    {
        return Channel.AddAppWorkerGroup(input);
    }
    public TaskResults RemoveAppWorkerGroup(AppTaskParams input)
    {
        return Channel.RemoveAppWorkerGroup(input);
    }

}
