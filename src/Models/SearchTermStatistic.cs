/*
 * One named row with an id, a count and its share held as Percentage.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SearchTermStatistic
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public int Count { get; set; }
		public double Percentage { get; set; }
	}
}
