namespace Obrotro.Dmc.Connector.Licensing.Wcf {

    /// <summary>
    /// The SLS contract as the connector uses it: a channel or client that is disposed after each
    /// call, so a test can put its own in its place.
    /// </summary>
    public interface ILicenseSecureServiceClientMockable : ISLSUnauthService, System.IDisposable {
    }

    /// <summary>
    /// The WSL contract as the connector uses it: a channel or client that is disposed after each
    /// call, so a test can put its own in its place.
    /// </summary>
    public interface ILicenseWebServiceClientMockable : IWSLUnauthService, System.IDisposable {
    }
}
