/*
 * Defines a disposable IConnector contract whose one member returns an Sdk ServiceStatus value.
 */
using System;

namespace Obrotro.Dmc.Connector.ADIdentityService
{
    public interface IAdIdentityServiceConnector : Obrotro.Dmc.Common.IConnector, IDisposable
    {
        Obrotro.AdIdentity.Sdk.ServiceStatus GetServiceStatus();
    }
}
