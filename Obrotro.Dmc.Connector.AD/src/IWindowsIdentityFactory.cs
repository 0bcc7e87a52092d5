/*
 * Creates an IWindowsIdentity from a user principal name.
 */
namespace Obrotro.Dmc.Connector
{
    public interface IWindowsIdentityFactory
    {
        IWindowsIdentity CreateWindowsIdentity(string userPrincipalName);
    }
}
