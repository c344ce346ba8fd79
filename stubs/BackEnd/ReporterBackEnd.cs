// Stand-in for the product's back-end service: the reporter, which keeps the scheduled reports and computes report data from the request log.
using System;
using System.Collections.Generic;
using LANDETRO.WebMonitor.UI.Services.Reporter;

namespace BackEnd
{
    public class ReporterBackEnd : IReporterService
    {
        /// <summary>The ids of the scheduled reports; removing a report unschedules it too.</summary>
        internal static readonly HashSet<string> Scheduled = new HashSet<string>();

        public List<ReportDataTables> GetReportDataTables(string reportId, ReporterBasicFilter filter, ref string rdlcPath, ref List<ReportParam> reportParams)
        {
            throw new NotImplementedException();
        }

        public bool AddScheduledReport(string reportId)
        {
            lock (ReportSettingsBackEnd.Reports)
            {
                LANDETRO.WebMonitor.UI.Services.ReportSettings.ReportData report;
                if (reportId == null || !ReportSettingsBackEnd.Reports.TryGetValue(reportId, out report) || !report.ScheduledSettings.enabled)
                {
                    return false;
                }
            }
            lock (Scheduled)
            {
                Scheduled.Add(reportId);
            }
            return true;
        }

        public bool RemoveScheduledReport(string reportId)
        {
            lock (Scheduled)
            {
                Scheduled.Remove(reportId);
            }
            return true;
        }
    }
}
