/*
 * A SID built from bytes at an offset, then translated to another identity form.
 */
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    public interface ISecurityIdentifier
    {
        void Initialize(byte[] binaryForm, int offset);

        IdentityReference Translate(System.Type targetType);
    }
}
