using System.Security.Cryptography;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Decrypts data protected for this machine with the platform's data protection API.
    /// </summary>
    public static class CryptoHelper
    {
        /// <summary>
        /// Decrypts data protected with machine scope and no additional entropy.
        /// </summary>
        /// <param name="encryptedData">The protected data.</param>
        /// <returns>The clear data.</returns>
        public static byte[] DecryptData(byte[] encryptedData)
        {
            return ProtectedData.Unprotect(encryptedData, null, DataProtectionScope.LocalMachine);
        }
    }
}
