/*
 * Three long counters for the overview: blocks, warnings and quarantined items.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class OverviewFilterNuggets
    {
        public long BlocksCount { get; set; }
        public long WarningsCount { get; set; }
        public long QuarantinedCount { get; set; }
    }
}
