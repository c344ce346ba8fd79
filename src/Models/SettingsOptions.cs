/*
 * Editable settings: retention periods, language, anonymization with a pair of new password
 * values, temporary whitelist hours and a proxy array address string.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class SettingsOptions
	{
		public int RetentionDays { get; set; }
		public int DownloadedFilesRetention { get; set; }
		public Language Language { get; set; }

		public bool AnonymizationEnabled { get; set; }
		/// <summary>
		/// This class does not check that the two password values match.
		/// </summary>
		public string Password1 { get; set; } //new password
		public string Password2 { get; set; } //confirm new password

		public int TemporaryWhitelistHours { get; set; }

		public string ProxyArrayIpAddress { get; set; }
	}
}
