using System;

namespace Obrotro.Dmc.Connector.ADIdentityService
{
    /// <summary>
    /// The AD identity service contract as the connector holds it: a channel or a client that can be
    /// disposed once the call is made. The connector's channel factory is built over this type, so
    /// tests can register their own implementation in its place.
    /// </summary>
    public interface ISdkAdIdentityServiceMockable : Obrotro.AdIdentity.Sdk.IAdIdentityService, IDisposable
    {
    }
}
