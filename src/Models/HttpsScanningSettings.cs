/*
 * Switches and values for HTTPS scanning, plus the certificate name and its expiration date held
 * as text.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class HttpsScanningSettings
    {
        public bool Enabled { get; set; }
        public bool DisplayWarning { get; set; }
        public bool BlockNonValidated { get; set; }
        public bool BlockExpiredCertificates { get; set; }
        /// <summary>
        /// An int, unlike the bool flags beside it.
        /// </summary>
        public int AcceptExpired { get; set; }
        public bool RevocationCheck { get; set; }
        public string CertificateName { get; set; }
        public string ExpirationDateStr { get; set; }
    }
}
