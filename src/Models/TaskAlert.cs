/*
 * An alert with a string id, a numeric priority, a name, a message and a URL.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class TaskAlert
	{
		public string Id { get; set; }
		public int Priority { get; set; }
		public string Name { get; set; }
		public string Message { get; set; }
		public string Url { get; set; }
	}
}
