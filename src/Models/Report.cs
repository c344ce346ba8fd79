/*
 * Describes one report by adding to the inherited ReportBase members a version, template ID, type,
 * a record limit and three nested objects for filter, schedule and distribution. None of those
 * objects is created here, so each stays null until a caller assigns it.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class Report : ReportBase
    {
        /// <summary>
        /// No bound is enforced; an unset limit reads as 0.
        /// </summary>
        public int RecordSetLimit
		{
			get;
			set;
		}
        
        public string Version
		{
			get;
			set;
		}

        public string TemplateID
		{
			get;
			set;
		}

        public ReportType Type
		{
			get;
			set;
		}

        public ReportFilter Filter 
		{
			get;
			set;
		}

        public ReportSchedule Schedule 
		{
			get;
			set;
		}

        public ReportDistribution Distribution 
		{
			get;
			set;
		}
        
        public bool IsSearchReport
        {
            get;
            set;
        }

        public bool IsFilterableByContentType
        {
            get;
            set;
        }
    }
}
