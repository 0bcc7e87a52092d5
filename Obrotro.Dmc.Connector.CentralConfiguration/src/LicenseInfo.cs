/*
 * Flattens licensing fields from a Wcf Site into settable properties, taking the certificate hash
 * and alert threshold from the site's MetadataMap.
 */
using Obrotro.Dmc.Connector.CentralConfiguration.Wcf;

namespace Obrotro.Dmc.Connector.CentralConfiguration
{
    public class LicenseInfo
    {
        public LicenseInfo(Site site)
        {
            ProductCode = site.ProductCode;
            ProductEdition = site.ProductEdition;
            LicensingModel = site.LicensingModel;
            LicenseBurnInDate = site.LicensingBurnIn;
            // A null LicenseServerUri gives a null address instead of a ToString call on null.
            WebServerAddress = site.LicenseServerUri == null ? null : site.LicenseServerUri.ToString();
            string certificateHash;
            // If the key is missing, CertificateHash is null.
            CertificateHash = site.MetadataMap.TryGetValue("CertificateHash", out certificateHash) ? certificateHash : null;
            string licensingAlertThreshold;
            if (site.MetadataMap.TryGetValue("LicensingAlertThreshold", out licensingAlertThreshold))
            {
                int threshold;
                // "25" gives 25, and "abc" gives null. If the key is absent, the property stays at
                // its default of null.
                LicensingAlertThreshold = int.TryParse(licensingAlertThreshold, out threshold) ? threshold : (int?)null;
            }
        }

        public string ProductCode { get; set; }
        public string ProductEdition { get; set; }
        public string LicensingModel { get; set; }
        public string LicenseBurnInDate { get; set; }
        public string CertificateHash { get; set; }
        public string WebServerAddress { get; set; }
        public int? LicensingAlertThreshold { get; set; }
    }
}
