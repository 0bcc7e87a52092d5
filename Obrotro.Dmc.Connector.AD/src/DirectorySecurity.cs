/*
 * Two ways of protecting a directory connection: sealing and signing, or SSL.
 */
namespace Obrotro.Dmc.Connector
{
    public enum DirectorySecurity
    {
        SealingSigning,
        SecureSocketsLayer
    }
}
