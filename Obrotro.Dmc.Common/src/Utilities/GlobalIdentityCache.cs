using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Logs on explicit accounts through Windows and keeps each resulting identity, so one set of
    /// credentials is logged on once per process. New credentials for the same account log on again.
    /// </summary>
    public static class GlobalIdentityCache
    {
        private static readonly object cacheLock = new object();
        private static readonly Dictionary<string, WindowsIdentity> identities = new Dictionary<string, WindowsIdentity>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the identity of an account, logging it on the first time these credentials are seen.
        /// </summary>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="domain">The domain.</param>
        /// <returns>The identity.</returns>
        /// <exception cref="UnauthorizedAccessException">Windows refused the log-on.</exception>
        public static WindowsIdentity GetWindowsIdentity(string userName, SecureString password, string domain)
        {
            IntPtr clearPassword = Marshal.SecureStringToGlobalAllocUnicode(password);
            try
            {
                string key = domain + "\\" + userName + "\\" + HashPassword(clearPassword, password.Length);
                lock (cacheLock)
                {
                    WindowsIdentity identity;
                    if (!identities.TryGetValue(key, out identity))
                    {
                        identity = LogOn(userName, clearPassword, domain);
                        identities[key] = identity;
                    }

                    return identity;
                }
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(clearPassword);
            }
        }

        private static WindowsIdentity LogOn(string userName, IntPtr password, string domain)
        {
            IntPtr token;
            if (!NativeMethods.LogonUser(userName, domain, password, NativeMethods.LogOn32LogOnNetworkCleartext, NativeMethods.LogOn32ProviderDefault, out token))
            {
                Win32Exception error = new Win32Exception(Marshal.GetLastWin32Error());
                throw new UnauthorizedAccessException(string.Format("Log-on of {0}\\{1} failed: {2}", domain, userName, error.Message), error);
            }

            try
            {
                return new WindowsIdentity(token);
            }
            finally
            {
                NativeMethods.CloseHandle(token);
            }
        }

        private static string HashPassword(IntPtr password, int length)
        {
            byte[] bytes = new byte[length * 2];
            Marshal.Copy(password, bytes, 0, bytes.Length);
            try
            {
                using (SHA256 sha = SHA256.Create())
                {
                    return Convert.ToBase64String(sha.ComputeHash(bytes));
                }
            }
            finally
            {
                Array.Clear(bytes, 0, bytes.Length);
            }
        }
    }
}
