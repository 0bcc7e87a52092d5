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
public class AdministratorTasksClient : ClientBase<IAdministratorTasks>, ICustomBindingWcfClient, IAdministratorTasksMockable, IAdministratorTasks
{
    public AdministratorTasksClient()
    {
    }

    public AdministratorTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public AdministratorTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AdministratorTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AdministratorTasksClient(Binding binding, EndpointAddress remoteAddress)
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
    
    public GetAdministratorResults GetAdministrator(GetAdministratorParams input)
    {
        return Channel.GetAdministrator(input);
    }

    public TaskResults SetAdministrator(AdministratorTaskParams input)
    {
        return Channel.SetAdministrator(input);
    }

    public TaskResults NewAdministrator(AdministratorTaskParams input)
    {
        return Channel.NewAdministrator(input);
    }

    public TaskResults RemoveAdministrator(AdministratorTaskParams input)
    {
        return Channel.RemoveAdministrator(input);
    }

    public TaskResults AddAdministratorPrivilege(AdministratorPrivilegeParams input)
    {
        return Channel.AddAdministratorPrivilege(input);
    }

    public TaskResults RemoveAdministratorPrivilege(AdministratorPrivilegeParams input)
    {
        return Channel.RemoveAdministratorPrivilege(input);
    }
}
