/*
 * Permission flags for dashboards, reports, settings, quarantine and real-time traffic; every flag
 * starts false in a new instance.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class AuthorizationAccess
    {
        public bool ViewDashboards { get; set; }

        public bool ViewReports { get; set; }

        public bool EditReports { get; set; }

        public bool ViewSettings { get; set; }

        public bool ViewQuarantine { get; set; }

        public bool ViewRealTimeTraffic { get; set; }
    }
}
