/*
 * Holds license details: the key and a validity flag, version strings, subscription and status
 * text, remaining evaluation days, module and edition flags, a typed licensing status and the
 * subscription start.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class LicenseInformation
    {
        public string LicenseKey { get; set; }
        public bool IsValid { get; set; }
        public string ProductVersion { get; set; }
        public string BuildVersion { get; set; }
        public string Subscription { get; set; }
        public string LicenseStatus { get; set; }
        /// <summary>
        /// The total and used license counts are strings, not numbers, so they must be parsed
        /// before any comparison or arithmetic.
        /// </summary>
        public string TotalUserLicenses { get; set; }
        public string UsedUserLicenses { get; set; }
        public int EvaluationDaysRemaining { get; set; }
        public bool IsWebSecurityActive { get; set; }
        public bool IsWebFilteringActive { get; set; }
        public bool IsStandaloneVersion { get; set; }
        public LicensingStatus Status { get; set; }
        public bool IsNFRKey { get; set; }
        public bool IsGracePeriod { get; set; }
        public bool EnginesDownloadRequired { get; set; }
        public DateTime SubscriptionStart { get; set; }
    }
}
