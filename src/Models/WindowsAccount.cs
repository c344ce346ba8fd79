/*
 * A Windows account reduced to its name and Sid strings.
 */
namespace LANDETRO.WebMonitor.UI.Services.Models
{
    public class WindowsAccount
    {
        public string Name { get; set; }
        public string Sid { get; set; }
    }
}
