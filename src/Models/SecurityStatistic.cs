/*
 * One named row of security counts per id, with Breached held as a long and its share as a double
 * percentage.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SecurityStatistic
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public long Breached { get; set; }
		public double BreachedPercentage { get; set; }
		public int Infected { get; set; }
		public int Malicious { get; set; }
		public int Phishing { get; set; }
		public int Users { get; set; }
	}
}
