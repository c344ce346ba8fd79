/*
 * Advanced alert for bandwidth that adds a trigger, a filter and a list of content type strings.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class BandwidthAlert : AdvancedAlert
	{
		public BandwidthAlertTrigger BandwidthAlertTrigger { get; set; }
		public BandwidthAlertFilter BandwidthAlertFilter { get; set; }
		public IEnumerable<string> ContentTypes { get; set; }
	}
}
