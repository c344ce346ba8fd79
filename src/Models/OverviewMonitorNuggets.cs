/*
 * Overview counters for monitored requests, visited websites and monitored users, plus surf time.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class OverviewMonitorNuggets
    {
        public long WebrequestsMonitored { get; set; }
        public long WebsitesVisited { get; set; }
        public long UsersMonitored { get; set; }
        /// <summary>
        /// An int, while the counts above are long.
        /// </summary>
        public int SurfTime { get; set; }
    }
}
