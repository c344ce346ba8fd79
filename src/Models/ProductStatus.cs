/*
 * Carries new-build details copied from the status service reply: availability, major flag,
 * version strings and URL.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ProductStatus
    {
        public bool NewBuildAvailable { get; set; }
        public bool NewBuildIsMajor { get; set;}
        public string NewBuildProductVersion { get; set; }
        public string NewBuildVersion { get; set; }
        public string NewBuildUrl { get; set; }
    }
}
