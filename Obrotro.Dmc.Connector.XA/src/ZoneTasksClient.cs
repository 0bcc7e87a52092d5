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
public class ZoneTasksClient : ClientBase<IZoneTasks>, ICustomBindingWcfClient, IZoneTasksMockable, IZoneTasks
{
    public ZoneTasksClient()
    {
    }

    public ZoneTasksClient(String endpointConfigurationName)
        : base(endpointConfigurationName)
    {
    }

    public ZoneTasksClient(String endpointConfigurationName, String remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public ZoneTasksClient(String endpointConfigurationName, EndpointAddress remoteAddress)
        : base(endpointConfigurationName, remoteAddress)
    {
    }

    public ZoneTasksClient(Binding binding, EndpointAddress remoteAddress)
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

    public GetZoneResults GetZone(GetZoneParams input)
    {
        return Channel.GetZone(input);
    }
    
    public TaskResults SetServerZone(SetServerZoneParams input)
    {
        return Channel.SetServerZone(input);
    }
    
    public GetZoneHostResults GetZoneHosts(GetZoneParams input)
    {
        return Channel.GetZoneHosts(input);
    }

}
