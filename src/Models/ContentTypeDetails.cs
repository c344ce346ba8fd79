/*
 * Plain data holder pairing a description and a group label with a set of content type strings.
 */
using System.Collections.Generic;

namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class ContentTypeDetails
	{
		public string Description { get; set; }
		public string Group { get; set; }
		public IEnumerable<string> ContentTypes { get; set; }
	}
}
