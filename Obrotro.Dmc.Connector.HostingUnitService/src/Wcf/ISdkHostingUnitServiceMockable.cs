namespace Obrotro.Dmc.Connector.HostingUnitService.Wcf
{
    /// <summary>
    /// The hosting unit service contract as the connector holds it: a channel or a client that can
    /// be disposed once the call is made. The connector's channel factory is built over this type,
    /// so tests can register their own implementation in its place.
    /// </summary>
    public interface ISdkHostingUnitServiceMockable : ISdkHostingUnitService, System.IDisposable
    {
    }
}
