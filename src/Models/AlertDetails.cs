/*
 * Builds on the base alert with a threshold, a time interval, the bandwidth threshold and alert
 * types, the entities to notify, and an optional user message.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class AlertDetails : Alert
	{
		public long Threshold { get; set; }

		public AlertTimeInterval AlertTimeInterval { get; set; }

		public BandwidthAlertThresholdType BandwidthAlertThresholdType { get; set; }

		public BandwidthAlertType BandwidthAlertType { get; set; }

		public IEnumerable<string> NotifyEntities { get; set; }

		public bool NotifyUser { get; set; }

		public string NotifyUserMessage { get; set; }
	}
}
