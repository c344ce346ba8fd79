/*
 * Settings and status text for one engine, keyed by its EngineType, with an enabled flag and a
 * check interval.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class EngineData
	{
		public EngineType EngineType { get; set; }
		public bool Enabled { get; set; }
		public int CheckInterval { get; set; }
		public bool NotifySuccessfullUpdates { get; set; }
		public string GeneralStatus { get; set; }
		public string LicenseStatus { get; set; }
		public string UpdateStatus { get; set; }
	}
}
