using System;

namespace Obrotro.Dmc.Connector.MonitoringSdkService
{
    /// <summary>
    /// The monitoring SDK contract as the connector uses it: a channel or client that is disposed
    /// after each call, so a test can put its own in its place.
    /// </summary>
    public interface IMonitorSdkWcfClient : Obrotro.Dmc.Connector.MonitoringService.Wcf.IMonitor, IDisposable
    {
    }
}
