/*
 * Adds a set of category strings to the inherited alert details.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class AdvancedAlert : AlertDetails
	{
		public IEnumerable<string> Categories { get; set; }
	}
}
