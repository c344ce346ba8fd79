/*
 * Summary figures in four groups: blocked hits and warned hits each pair a count with an average,
 * and each of the three top-item groups adds an item name and a user count.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class FilteredActivityNuggets
	{
		public int BlockedHits { get; set; }
		public int BlockedHitsAverage { get; set; }
		public int WarnedHits { get; set; }
		public int WarnedHitsAverage { get; set; }

		public string TopFilteredCategory { get; set; }
		public int TopFilteredCategoryHits { get; set; }
		public int TopFilteredCategoryHitsAverage { get; set; }
		public int TopFilteredCategoryUsers { get; set; }

		public string TopAVActivity { get; set; }
		/// <summary>
		/// The AV counts are long while the other hit counts are int, so copying an AV value into
		/// an int field needs an explicit cast.
		/// </summary>
		public long TopAVActivityHits { get; set; }
		public long TopAVActivityHitsAverage { get; set; }
		public int TopAVActivityUsers { get; set; }

		public string TopBlockedWebsite { get; set; }
		public int TopBlockedWebsiteHits { get; set; }
		public int TopBlockedWebsiteHitsAverage { get; set; }
		public int TopBlockedWebsiteUsers { get; set; }
	}
}
