/*
 * Holds a license server alert for one site. A new instance has no alert type or texts and both
 * legacy flags false, so callers set only what applies. There is no parameterless constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Obrotro.Dmc.WebService
{
    [DataContract]
    public class LicenseServerAlertData
    {
        public LicenseServerAlertData(string siteId)
        {
            SiteId = siteId;
            LegacyLicenseServer = false;
            LegacyBrokers = false;
            AlertType = null;
            AlertSummary = null;
            AlertAction = null;
            AlertDescription = null;
        }

        [DataMember]
        public string SiteId { get; set; }

        /// <summary>
        /// Nullable so "no alert" is distinct from every alert type. It is serialized through
        /// AlertTypeString, which yields null when unset and the enum name otherwise.
        /// </summary>
        public LicenseServerAlertType? AlertType { get; set; }

        [DataMember(Name = "AlertType")]
        public string AlertTypeString
        {
            get { return AlertType == null ? null : AlertType.ToString(); }
            set { AlertType = (LicenseServerAlertType)Enum.Parse(typeof(LicenseServerAlertType), value); }
        }

        [DataMember]
        public string AlertSummary { get; set; }

        [DataMember]
        public string AlertDescription { get; set; }

        [DataMember]
        public string AlertAction { get; set; }
        [DataMember]
        public bool LegacyLicenseServer { get; set; }
        [DataMember]
        public bool LegacyBrokers { get; set; }
    }
}
