/*
 * Bundles the inputs for rendering a report: ReportData holds a path, a sequence of named
 * DataTable wrappers, each with its own RDLC path and optional subreport name, and a sequence of
 * name and value parameters.
 */
using System.Collections.Generic;
using System.Data;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportDataTable
    {
        public DataTable DataTable
		{
			get;
			set;
		}

        public string DataTableName
		{
			get;
			set;
		}

        public string RdlcPath
		{
			get;
			set;
		}

        /// <summary>
        /// Left null when never assigned.
        /// </summary>
        public string SubreportName
        {
            get;
            set;
        }
    }

    public class ReportParameter
    {
        public string Name
		{
			get;
			set;
		}

        /// <summary>
        /// Values are kept as strings, so any typed parameter must be converted by the code that
        /// fills or reads it.
        /// </summary>
        public string Value
		{
			get;
			set;
		}
    }

    public class ReportData
    {
        public IEnumerable<ReportDataTable> Data
		{
			get;
			set;
		}

        public IEnumerable<ReportParameter> Parameters
		{
			get;
			set;
		}

        public string Path
		{
			get;
			set;
		}
    }
}
