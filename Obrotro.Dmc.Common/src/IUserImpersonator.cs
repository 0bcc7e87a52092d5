using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Runs connector calls under a chosen Windows identity.
    /// </summary>
    public interface IUserImpersonator
    {
        /// <summary>
        /// Gets the identity that calls made inside <see cref="CreateContext"/> run as.
        /// </summary>
        WindowsIdentity User { get; }

        /// <summary>
        /// Starts impersonation; disposing the returned object ends it.
        /// </summary>
        /// <returns>The impersonation context.</returns>
        IDisposable CreateContext();
    }
}
