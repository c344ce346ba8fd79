/*
 * Overview counters for blocked malicious and phishing websites and for detected infected files,
 * each a long.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class OverviewSecurityNuggets 
    {
        public long MaliciousWebsitesBlocked { get; set; }
        public long PhishingWebsitesBlocked { get; set; }
        public long InfectedFilesDetected { get; set; }
    }
}
