using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Connector
{
    /// <summary>
    /// Exposes the groups of an identity; it must be disposed after use.
    /// </summary>
    public interface IWindowsIdentity : IDisposable
    {
        IdentityReferenceCollection Groups
        {
            get;
        }
    }
}
