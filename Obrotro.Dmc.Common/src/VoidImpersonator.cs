using System;
using System.Security.Principal;

namespace Obrotro.Dmc.Common
{
    /// <summary>
    /// Impersonates nobody: calls run under the account of the hosting process.
    /// </summary>
    public sealed class VoidImpersonator : IUserImpersonator
    {
        /// <summary>
        /// Gets the identity of the hosting process, which is the one calls run as.
        /// </summary>
        public WindowsIdentity User
        {
            get { return WindowsIdentity.GetCurrent(); }
        }

        /// <summary>
        /// Returns a context that changes nothing.
        /// </summary>
        /// <returns>An empty context.</returns>
        public IDisposable CreateContext()
        {
            return new VoidContext();
        }

        private sealed class VoidContext : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
