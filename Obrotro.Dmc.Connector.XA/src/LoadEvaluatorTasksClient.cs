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
public class LoadEvaluatorTasksClient : ClientBase<ILoadEvaluatorTasks>, ICustomBindingWcfClient, ILoadEvaluatorTasksMockable, ILoadEvaluatorTasks
{
    public LoadEvaluatorTasksClient()
    {
    }

    public LoadEvaluatorTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public LoadEvaluatorTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public LoadEvaluatorTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public LoadEvaluatorTasksClient(Binding binding, EndpointAddress remoteAddress)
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

    #region LoadEvaluator
    public GetLoadEvaluatorResults GetLoadEvaluator(GetLoadEvaluatorParams input)
    {
        return Channel.GetLoadEvaluator(input);
    }

    public TaskResults SetLoadEvaluator(LoadEvaluatorTaskParams input)
    {
        return Channel.SetLoadEvaluator(input);
    }

    public TaskResults NewLoadEvaluator(LoadEvaluatorTaskParams input)
    {
        return Channel.NewLoadEvaluator(input);
    }

    public TaskResults RemoveLoadEvaluator(LoadEvaluatorTaskParams input)
    {
        return Channel.RemoveLoadEvaluator(input);
    }

    public TaskResults AttachLoadEvaluator(AttachLoadEvaluatorParams input)
    {
        return Channel.AttachLoadEvaluator(input);
    }

    public TaskResults DuplicateLoadEvaluator(LoadEvaluatorTaskParams input)
    {
        return Channel.DuplicateLoadEvaluator(input);
    }

    #endregion
}
