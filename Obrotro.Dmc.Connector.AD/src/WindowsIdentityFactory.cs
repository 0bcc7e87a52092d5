/*
 * Implements IWindowsIdentityFactory by wrapping the given user principal name in a new
 * WindowsIdentityProxy.
 */
namespace Obrotro.Dmc.Connector
{
    public class WindowsIdentityFactory : IWindowsIdentityFactory
    {
        public IWindowsIdentity CreateWindowsIdentity(string userPrincipalName)
        {
            return new WindowsIdentityProxy(userPrincipalName);
        }
    }
}
