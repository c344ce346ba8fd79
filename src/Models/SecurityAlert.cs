/*
 * Alert details plus three flags, TriggerForAV, TriggerForAP and TriggerForTT, each defaulting to
 * false.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SecurityAlert : AlertDetails
	{
		public bool TriggerForAV { get; set; }

		public bool TriggerForAP { get; set; }

        public bool TriggerForTT { get; set; }
	}
}
