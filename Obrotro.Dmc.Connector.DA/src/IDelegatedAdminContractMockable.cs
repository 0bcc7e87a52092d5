using System;

namespace Obrotro.Dmc.Connector.DA
{
    /// <summary>
    /// The delegated administration contract as the connector uses it: a channel or client that
    /// is disposed after each call, so a test can put its own in its place.
    /// </summary>
    public interface IDelegatedAdminContractMockable : Wcf.IDelegatedAdminContract, IDisposable
    {
    }
}
