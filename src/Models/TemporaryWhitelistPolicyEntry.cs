/*
 * Links a policy user and a site to an EndTime timestamp.
 */
using System;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class TemporaryWhitelistPolicyEntry
	{
		public PolicyUser User { get; set; }
		public string Site { get; set; }
		public DateTime EndTime { get; set; }
	}
}
