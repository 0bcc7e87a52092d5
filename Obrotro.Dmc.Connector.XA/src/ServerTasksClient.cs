using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrotro.Dmc.Common;
using Obrotro.Dmc.Connector;
using Obrotro.XenApp.Service;

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "3.0.0.0")]
public class ServerTasksClient : ClientBase<IServerTasks>, ICustomBindingWcfClient, IServerTasksMockable, IServerTasks
{
    public ServerTasksClient()
    {
    }

    public ServerTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public ServerTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public ServerTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public ServerTasksClient(Binding binding, EndpointAddress remoteAddress)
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
    
    #region Servers
    public GetServerResults GetServer(GetServerParams input)
    {
        return Channel.GetServer(input);
    }

    public TaskResults SetServer(ServerTaskParams input)
    {
        return Channel.SetServer(input);
    }

    public TaskResults RemoveServer(ServerTaskParams input)
    {
        return Channel.RemoveServer(input);
    }

    public GetServerLoadResults GetServerLoad(ServerTaskParams input)
    {
        return Channel.GetServerLoad(input);
    }

    public GetMemoryOptimizationResults GetMemoryOptimization(ServerTaskParams input)
    {
        return Channel.GetMemoryOptimization(input);
    }

    public GetServerHotfixResults GetServerHotfix(ServerTaskParams input)
    {
        return Channel.GetServerHotfix(input);
    }

    #endregion
}
