/*
 * Security summary: long totals with double averages for infected files, malicious sites and
 * phishing sites, a top virus name, and one chart series per total.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SecurityNuggets
	{
		public long InfectedFiles { get; set; }
		public double InfectedFilesAverage { get; set; }
		public long MaliciosSites { get; set; }
		public double MaliciosSitesAverage { get; set; }
		public long PhishingSites { get; set; }
		public double PhishingSitesAverage { get; set; }
		public string TopVirus { get; set; }

		/// <summary>
		/// Each chart series is set on its own and may be null when unset.
		/// </summary>
		public IEnumerable<ChartData> MaliciosSitesChartData { get; set; }
		public IEnumerable<ChartData> PhishingSitesChartData { get; set; }
		public IEnumerable<ChartData> InfectedFilesChartData { get; set; }
	}
}
