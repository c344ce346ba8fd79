/*
 * Holds delivery settings for three export formats, each with the same trio of an enable flag, a
 * destination folder and a list of email recipients.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class ReportDistribution
    {
        /// <summary>
        /// Nothing ties this flag to its folder or recipients, so a disabled format can still carry
        /// a folder and list.
        /// </summary>
        public bool DistributePDF
		{
			get;
			set;
		}

        public string FolderDestinationPDF
		{
			get;
			set;
		}

        /// <summary>
        /// Starts null when never assigned, so readers must handle null as well as an empty
        /// sequence.
        /// </summary>
        public IEnumerable<string> EmailRecipientsPDF
		{
			get;
			set;
		}
        
        public bool DistributeXLS
		{
			get;
			set;
		}

        public string FolderDestinationXLS
		{
			get;
			set;
		}

        public IEnumerable<string> EmailRecipientsXLS 
		{
			get;
			set;
		}

        public bool DistributeDOC
		{
			get;
			set;
		}

        public string FolderDestinationDOC
		{
			get;
			set;
		}

        public IEnumerable<string> EmailRecipientsDOC 
		{
			get;
			set;
		}
    }
}
