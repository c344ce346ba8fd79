/*
 * Search-term summary counts and averages, a top search term string, and a series of chart points
 * for searches.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SearchTermNuggets
	{
		public int SearchTermsCount { get; set; }
		public int SearchTermsAverage { get; set; }
		public int SearchEnginesCount { get; set; }
		public int UsersCount { get; set; }
		public int UsersAverage { get; set; }
		public string TopSearchTerm { get; set; }
		public IEnumerable<ChartData> SearchesChartData { get; set; }
	}
}
