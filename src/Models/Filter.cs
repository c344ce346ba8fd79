/*
 * Bundles query criteria into one mutable object: a filter type, numeric IDs, a name and username,
 * a date range, a time scale, and paging and sort settings.
 */
using System;
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class Filter
	{
		public FilterType Type { get; set; }
		public StatisticInfo Info { get; set; }
		public int CategoryId { get; set; }
		public int DomainId { get; set; }
		public int SiteId { get; set; }
		public int UserId { get; set; }
		public int PolicyId { get; set; }
		public int PolicyActionId { get; set; }
		public int PolicyTypeId { get; set; }
		public string Name { get; set; }
		public int SearchTermId { get; set; }
		public int SearchEngineId { get; set; }
		public int VirusId { get; set; }
		/// <summary>
		/// Starts as null, because no collection is assigned here.
		/// </summary>
		public IEnumerable<long> ViewDataForUsers { get; set; }
		public string Username { get; set; }
		public DateRange DateRange { get; set; }
		public TimeScale TimeScale { get; set; }
		public PageInfo PageInfo { get; set; }
		public SortColumn SortColumn { get; set; }
		public SortOrder SortOrder { get; set; }
		/// <summary>
		/// Builds a new default instance on every read, so a caller can change the result without
		/// affecting anyone else who reads Filter.Empty; every ID starts at zero and every
		/// reference at null.
		/// </summary>
		public static Filter Empty => new Filter();
	}
}
