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
public class SessionTasksClient : ClientBase<ISessionTasks>, ICustomBindingWcfClient, ISessionTasksMockable, ISessionTasks
{
    public SessionTasksClient()
    {
    }

    public SessionTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public SessionTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public SessionTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public SessionTasksClient(Binding binding, EndpointAddress remoteAddress)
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

    #region Session

    public GetSessionResults GetSession(GetSessionParams input)
    {
        return Channel.GetSession(input);
    }

    public TaskResults ConnectSession(ConnectSessionParams input)
    {
        return Channel.ConnectSession(input);
    }

    public TaskResults DisconnectSession(SessionTaskParams input)
    {
        return Channel.DisconnectSession(input);
    }

    public TaskResults StopSession(SessionTaskParams input)
    {
        return Channel.StopSession(input);
    }

    public TaskResults SendSessionMessage(SendSessionMessageParams input)
    {
        return Channel.SendSessionMessage(input);
    }

    public GetClientModuleResults GetClientModule(GetClientModuleParams input)
    {
        return Channel.GetClientModule(input);
    }

    public GetSessionProcessResults GetSessionProcess(GetSessionProcessParams input)
    {
        return Channel.GetSessionProcess(input);
    }

    public TaskResults StopSessionProcess(StopSessionProcessParams input)
    {
        return Channel.StopSessionProcess(input);
    }

    public GetSessionProfileResults GetSessionProfile(GetSessionProfileParams input)
    {
        return Channel.GetSessionProfile(input);
    }

    public GetSessionPrinterResults GetSessionPrinter(GetSessionPrinterParams input)
    {
        return Channel.GetSessionPrinter(input);
    }

    #endregion
}
