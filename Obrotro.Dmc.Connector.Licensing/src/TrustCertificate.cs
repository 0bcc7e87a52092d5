namespace Obrotro.Dmc.Connector.Licensing
{
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.Net;
    using System.Net.Security;
    using Obrotro.Dmc.Common.Utilities;
    using System.Security.Cryptography;

    /// <summary>
    /// This class is used to add and remove certificate validation event handlers by implementing IDisposable
    /// </summary>
    public class TrustCertificate : IDisposable
    {
        /// <summary>
        /// Expected value is the Base64 text of a SHA-512 hash of the raw certificate bytes; 64
        /// hash bytes give 88 characters.
        /// </summary>
        private string certificateHash;

        /// <summary>
        /// constructor: used to add certificate validation event handler and assign the certificate hash
        /// </summary>
        public TrustCertificate(string certificateHash)
        {
            this.certificateHash = certificateHash;

            // The callback is static and process-wide, so while this instance lives it decides
            // every HTTPS certificate check in the application domain, not only the licensing
            // calls.
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
        }

        /// <summary>
        /// This callback method valdiates the certificate SHA512 hashvalue with expected trustCertHash
        /// </summary>
        /// <returns>returns true if certificate hash is same as expected hash, else false</returns>
        public bool ValidateServerCertificate(
              object sender,
              X509Certificate certificate,
              X509Chain chain,
              SslPolicyErrors sslPolicyErrors)
        {
            Log.TraceEntryExit("ValidateServerCertificate called");

            var cert2 = new X509Certificate2(certificate);

            var shaProvider = new SHA512CryptoServiceProvider();
            var certificateSha512 = Convert.ToBase64String(shaProvider.ComputeHash(cert2.RawData));

            // Ordinal, case-sensitive comparison; a null expected hash always gives false.
            bool result = certificateSha512.Equals(this.certificateHash);

            Log.TraceEntryExit("ValidateServerCertificate returning Result={0}", result);

            return result;
        }

        /// <summary>
        /// Implementation of IDisposable.Dispose()
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To remove the certificate vaidation callback handler
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Log.TraceMsg("Closing TrustCertificate");
                // A new delegate still removes the one added in the constructor, because delegates
                // compare equal by target and method.
                ServicePointManager.ServerCertificateValidationCallback -= new RemoteCertificateValidationCallback(ValidateServerCertificate);
            }
        }
    }
}
