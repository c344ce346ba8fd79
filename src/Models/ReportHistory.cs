/*
 * Records one generated report output: when it was generated, its export type, the start and end
 * dates it covered and a path, all plain settable values.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportHistory
    {
        public DateTime GenerationDate
		{
			get;
			set;
		}

        public ExportType ExportType
		{
			get;
			set;
		}

        public DateTime StartDate
		{
			get;
			set;
		}

        public DateTime EndDate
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
