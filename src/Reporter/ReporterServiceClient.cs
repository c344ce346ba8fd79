/*
 * WCF client proxy for the reporter service; each call goes straight to the channel.
 * GetReportDataTables passes rdlcPath and reportParams by ref, so the caller's variables are
 * overwritten with the values the service sends back.
 */
namespace LANDETRO.WebMonitor.UI.Services.Reporter {
    using System.Collections.Generic;

    public partial class ReporterServiceClient : System.ServiceModel.ClientBase<LANDETRO.WebMonitor.UI.Services.Reporter.IReporterService>, LANDETRO.WebMonitor.UI.Services.Reporter.IReporterService {

        public List<ReportDataTables> GetReportDataTables(string reportId, ReporterBasicFilter filter, ref string rdlcPath, ref List<ReportParam> reportParams) {
            return base.Channel.GetReportDataTables(reportId, filter, ref rdlcPath, ref reportParams);
        }

        public bool AddScheduledReport(string reportId) {
            return base.Channel.AddScheduledReport(reportId);
        }

        public bool RemoveScheduledReport(string reportId) {
            return base.Channel.RemoveScheduledReport(reportId);
        }
    }
}
