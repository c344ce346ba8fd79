/*
 * Advanced alert that adds a single monitoring trigger setting.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class MonitoringAlert : AdvancedAlert
	{
		public MonitoringAlertTrigger MonitoringAlertTrigger { get; set; }
	}
}
