/*
 * One row of activity statistics: a name, counts with their percentages and averages, a time, user
 * and IP, plus the action, policy type and reputation index. It is a property bag with no checks
 * between fields.
 */
using System;
using LANDETRO.WebMonitor.UI.Common;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class ActivityStatistic
	{
	    public long Id { get; set; }

        public string Name { get; set; }

		public int SurfTime { get; set; }

		public long RequestCount { get; set; }

		public double RequestCountPercentage { get; set; }

        public long RequestCountAverage { get; set; }

        public int Filtered { get; set; }

        public double FilteredPercentage { get; set; }

        public int UserSiteCount { get; set; }

        public int AverageTime { get; set; }

        public DateTime Time { get; set; }

		public string User { get; set; }

		public string Ip { get; set; }

        public ActionType Action { get; set; }

		public PolicyType PolicyType { get; set; }

        public string PolicyName { get; set; }

        public int ReputationIndex { get; set; }

	}
}
