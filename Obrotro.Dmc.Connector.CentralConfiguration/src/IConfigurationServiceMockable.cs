using System;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    /// <summary>
    /// The configuration service contract as the connector uses it: a channel or client that can
    /// be disposed after each call, so a test can put its own in its place.
    /// </summary>
    public interface IConfigurationServiceMockable : Wcf.IConfigurationContract, IDisposable
    {
    }
}
