/*
 * Names one series of chart points; ChartData stays null until it is set.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class FilteredActivityChartData
	{
		public string Name { get; set; }
		public IEnumerable<ChartData> ChartData { get; set; }
	}
}
