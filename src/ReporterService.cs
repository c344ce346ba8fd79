using System;
using System.Collections.Generic;
using System.Linq;
using LANDETRO.WebMonitor.UI.Services.Reporter;
using ServiceModels = LANDETRO.WebMonitor.UI.Services.Models;
using LANDETRO.WebMonitor.UI.Services.Models;

namespace LANDETRO.WebMonitor.UI.Services
{
    /// <summary>
    /// Wraps the reporter service client with the same open, close and abort pattern as the other
    /// services.
    /// </summary>
    public class ReporterService
    {

        /// <summary>
        /// Gets a report's data tables in ReportData format (DataTable, Subreport Name, DataTable Name, RDLC Path) and the report parameters
        /// </summary>
        /// <param name="reportId">GUID of the desired report</param>
        /// <param name="filter">Object containing a report type (ex: Bandwidth, Content Control, Download...), a page info object and a filter object to filter on any results</param>
        /// <returns>ReportData object containing a collection of DataTables, a string data tables path and a list of report parameters.</returns>
        public ServiceModels.ReportData GetReportData(string reportId, ReporterBasicFilter filter)
        {
            ReporterServiceClient client = new ReporterServiceClient();

            try
            {
                client.Open();

                // These values are passed by ref and filled by the service. They start as an empty
                // path and an empty list so they are never null if the service leaves them
                // unchanged.
                string dataPath = string.Empty;
                List<ReportParam> reportParams = new List<ReportParam>();
                List<ReportDataTables> dataTables = client.GetReportDataTables(reportId, filter, ref dataPath, ref reportParams);

                // A null table list or parameter list from the service is turned into an empty
                // sequence. The projections stay deferred over lists that are already in memory,
                // so it is fine to read them after Close.
                ServiceModels.ReportData reportData = new ServiceModels.ReportData()
                {
                    Data = (dataTables == null) ? Enumerable.Empty<ServiceModels.ReportDataTable>() :
                        dataTables.Select(dt => new ServiceModels.ReportDataTable()
                        {
                            DataTable = dt.DataTable,
                            DataTableName = dt.DataTableName,
                            RdlcPath = dt.RdlcPath,
                            SubreportName = dt.SubreportName
                        }),
                    Parameters = (reportParams == null) ? Enumerable.Empty<ServiceModels.ReportParameter>() :
                        reportParams.Select(rp => new ServiceModels.ReportParameter()
                        {
                            Name = rp.Name,
                            Value = rp.Value
                        }),
                    Path = dataPath
                };
                // Close happens only after the result is built. If the mapping throws, the channel
                // is aborted by the catch instead.
                client.Close();

                return reportData;
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }
    }
}
