/*
 * Puts SecurityIdentifier behind ISecurityIdentifier. Initialize must run first, because until
 * then the wrapped field is null: Translate then throws a NullReferenceException and the
 * conversion returns null. Each Initialize call replaces the previous SID.
 */
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    public class SecurityIdentifierProxy : ISecurityIdentifier
    {
        private SecurityIdentifier wrapped;

        public static explicit operator SecurityIdentifier(SecurityIdentifierProxy proxy)
        {
            return ToSecurityIdentifier(proxy);
        }

        public static SecurityIdentifier ToSecurityIdentifier(SecurityIdentifierProxy proxy)
        {
            return proxy.wrapped;
        }

        public void Initialize(byte[] binaryForm, int offset)
        {
            wrapped = new SecurityIdentifier(binaryForm, offset);
        }

        public IdentityReference Translate(System.Type targetType)
        {
            return wrapped.Translate(targetType);
        }
    }
}
