/*
 * Holds one bandwidth row: an id and name, download, upload and combined amounts, each paired with
 * a percentage, and the user, IP and time the row belongs to.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class BandwidthStatistic
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long Download { get; set; }
        public double DownloadPercent { get; set; }
        public long Upload { get; set; }
        public double UploadPercent { get; set; }
        public long Bandwidth { get; set; }
        public double BandwidthPercent { get; set; }
        public string User { get; set; }
        public string IP { get; set; }
        public DateTime Time { get; set; }
    }
}
