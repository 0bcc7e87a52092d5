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
public class AccountTasksClient : ClientBase<IAccountTasks>, ICustomBindingWcfClient, IAccountTasksMockable, IAccountTasks
{
    public AccountTasksClient()
    {
    }

    public AccountTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public AccountTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AccountTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public AccountTasksClient(Binding binding, EndpointAddress remoteAddress)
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

    #region Accounts

    public GetAccountResults GetAccount(GetAccountParams input)
    {
        return Channel.GetAccount(input);
    }

    public GetAccountAuthorityResults GetAccountAuthority(GetAccountAuthorityParams input)
    {
        return Channel.GetAccountAuthority(input);
    }

    #endregion
}
