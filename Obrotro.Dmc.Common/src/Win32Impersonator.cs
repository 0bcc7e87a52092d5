using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Impersonates a given Windows identity for the duration of a context.
    /// </summary>
    public sealed class Win32Impersonator : IUserImpersonator
    {
        private readonly WindowsIdentity identity;

        /// <summary>
        /// Creates an instance of Win32Impersonator.
        /// </summary>
        /// <param name="identity">The identity to impersonate.</param>
        public Win32Impersonator(WindowsIdentity identity)
        {
            this.identity = identity;
        }

        /// <summary>
        /// Gets the impersonated identity.
        /// </summary>
        public WindowsIdentity User
        {
            get { return this.identity; }
        }

        /// <summary>
        /// Impersonates the identity until the returned context is disposed.
        /// </summary>
        /// <returns>The Windows impersonation context.</returns>
        public IDisposable CreateContext()
        {
            return this.identity.Impersonate();
        }
    }
}
