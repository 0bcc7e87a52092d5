using System;

namespace Obrotro.Dmc.Connector.ConfigLogging
{
    /// <summary>
    /// The configuration logging contract as the connector uses it: a channel or client that is
    /// disposed after each call, so a test can put its own in its place.
    /// </summary>
    public interface IConfigLoggingContractMockable : Wcf.IConfigurationLoggingService, IDisposable
    {
    }
}
