/*
 * Per-name tallies: a quarantined count and counts for security, filter and download.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class QuarantineStatistic
    {
        public string Name { get; set; }
        public int Quarantined { get; set; }
        public int Security { get; set; }
        public int Filter { get; set; }
        public int Download { get; set; }
    }

}
