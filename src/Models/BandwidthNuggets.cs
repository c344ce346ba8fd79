/*
 * A plain settable data holder for a bandwidth summary: download and upload totals and averages, a
 * peak day with its volume, projected download and upload figures, and one chart series for each
 * direction.
 */
using System;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class BandwidthNuggets
    {
        public long Download { get; set; }
        public double DownloadAverage { get; set; }
        public long Upload { get; set; }
        public double UploadAverage { get; set; }
        public DateTime PeakDay { get; set; }
        public long PeakDayBandwidth { get; set; }
        public double ProjectedDownload { get; set; }
        public double ProjectedUpload { get; set; }
        public IEnumerable<ChartData> DownloadChartData { get; set; }
        public IEnumerable<ChartData> UploadChartData { get; set; }
    }
}
