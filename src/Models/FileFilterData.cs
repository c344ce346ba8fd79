/*
 * Pairs a group name with a file type, both held as plain text.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
	public class FileFilterData
	{
		public string Group { get; set; }
		public string FileType { get; set; }
	}
}
