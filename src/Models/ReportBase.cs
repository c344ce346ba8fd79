/*
 * Summary of a report: ids, name, schedule and period descriptions, last run, and template and
 * starred flags.
 */
using System.ServiceModel;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportBase
    {
        public string ID { get; set; }
        public string SourceID { get; set; }
        public string Name { get; set; }
        public string ScheduleString { get; set; }
        public string ReportPeriodString { get; set; }
        /// <summary>
        /// LastRun is text, not a DateTime.
        /// </summary>
        public string LastRun { get; set; }
        public bool Template { get; set; }
        public bool Starred { get; set; }
    }

}
